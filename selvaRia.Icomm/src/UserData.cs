/*
 * Holds one user's record as a serializable set of properties, so it can be copied by value when
 * sent inside UserEventArgs. Each property reads and writes its own backing field with no
 * validation, and the field initializers give a new instance its defaults.
 */
using System;
 

namespace selvaRia.Icomm
{
    /// <summary>
    /// This attribute serializes the private fields by name, not the properties, so renaming a
    /// field changes the serialized form and breaks exchange with peers built against the old one.
    /// </summary>
    [System.SerializableAttribute()]
    public class UserData
    {
        /// <summary>
        /// String fields start empty rather than null, so a new record can be read without null
        /// checks.
        /// </summary>
        private string _UserId = "";

        private string _IPAddress = "";
        private string _Port = "";
        private string _Name = "";
        private string _message = "";
        private int _TestTime = 0;
        private float _Shudu = 0;
        /// <summary>
        /// Starts at 100 while _Shudu and _JinDu start at 0, so an untouched record reports full
        /// ZhengQuLv with no progress.
        /// </summary>
        private float _ZhengQueLv = 100;
        private float _JinDu = 0;
        private string _SendTarget = "";
        private string _TestTitle = "";
        private string _BuMen = "";
        private int _TestErrType = 0;
        /// <summary>
        /// Every new record carries this tag unless msgType is set.
        /// </summary>
        private string _msgType = "数据消息";
        /// <summary>
        /// Defaults come from the field initializers, so nothing is set here.
        /// </summary>
        public UserData()
        {
        }



        //部门名称
        public string BuMen
        {
            get { return _BuMen; }
            set { _BuMen = value; }
        }
        //练习标题
        public string TestTitle
        {
            get { return _TestTitle; }
            set { _TestTitle = value; }
        }
        //发送目标
        public string SendTarget
        {
            get { return _SendTarget; }
            set { _SendTarget = value; }
        }

        public int TestErrType
        {
            get { return _TestErrType; }
            set { _TestErrType = value; }
        }
        public string msgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 消息
        /// </summary>
        public string strMessage
        {
            get { return _message; }
            set { _message = value; }
        }

        public int TestTime
        {
            get { return _TestTime; }
            set { _TestTime = value; }
        }
        /// <summary>
        /// 速度值
        /// </summary>
        public float Shudu
        {
            get { return _Shudu; }
            set { _Shudu = value; }
        }
        /// <summary>
        /// 正确率
        /// </summary>
        public float ZhengQuLv
        {
            get { return _ZhengQueLv; }
            set { _ZhengQueLv = value; }
        }
        /// <summary>
        /// 进度
        /// </summary>
        public float JinDu
        {
            get { return _JinDu; }
            set { _JinDu = value; }
        }

    }
}
