/*
 * Contract pairing SendData and the OnSendedData event with four getters that return two strings,
 * a bool and an int.
 */
namespace selvaRia.Icomm
{
    public interface ITestObj
    {
        event SendedDataEventHandler OnSendedData;
        void SendData(UserData usr);
        string GetTestTxt();
        string GetShuRuFa();
        bool GetIsStart();
        int GetTestTime();
       

    }
}
