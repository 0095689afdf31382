/*
 * Two remotable objects: TestObjServer holds test settings (text, input string, time, start flag),
 * exposed both as properties and getter methods, and pushes a UserData to each subscriber of
 * OnSendedData, while CClient passes a UserEventArgs it receives on to its own Client subscribers.
 * Both infinite-lease overrides keep the objects alive while idle, and both lock event
 * subscription changes on the instance.
 */
using System;
using System.Runtime.Remoting.Messaging;
using selvaRia.Icomm;
using System.Windows.Forms;

namespace selvaRia
{
	namespace ReMotingObj
	{
		[Serializable]
        public class TestObjServer : MarshalByRefObject, ITestObj
		{
            /// <summary>
            /// Multicast backing delegate for OnSendedData; it stays null until the first
            /// subscriber is added, and SendData treats null as having no receiver.
            /// </summary>
            private selvaRia.Icomm.SendedDataEventHandler _sendedData = null;
            public event  selvaRia.Icomm.SendedDataEventHandler OnSendedData 
            {
                // Synchronized locks on this instance, so concurrent adds and removes cannot lose
                // each other's update to the delegate.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add 
                { 
                    _sendedData += value;
                } 
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove 
                {
                    _sendedData -= value;
                }
            }
            #region 属性 变量
            private string _TestTxt="测试文字";
            private string _ShuRuFa="";
            private int _TestTime=0;
            private bool _IsStart=false;
            public bool IsStart
            {
                get { return _IsStart; }
                set { _IsStart = value; }
            }
            public int TestTime
            {
                get { return _TestTime; }
                set { _TestTime = value; }
            }
            public string ShuRuFa
            {
                get { return _ShuRuFa; }
                set { _ShuRuFa = value; }
            }
            public string TestTxt
            {
                get { return _TestTxt; }
                set { _TestTxt = value; }
            }
            #endregion            
            public TestObjServer() //构造
            {
            }
            
            public TestObjServer(string testTxt) //构造
            {
                this._TestTxt = testTxt;
            }

           // 方法定义===========
            public string GetTestTxt()
            {
                return _TestTxt;
            } 
            public string GetShuRuFa()
            {
                return _ShuRuFa;
            } 
            public bool GetIsStart()
            {
                return _IsStart;
            } 
            public int GetTestTime()
            {
                return _TestTime;
            }

            /// <summary>
            /// A null lease means the remoting lifetime service never expires this object, so
            /// clients keep reaching the same instance however long it sits idle.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

			/// <summary>
			/// Calls every subscriber in turn, and drops any subscriber whose call throws so that
			/// later sends skip it.
			/// </summary>
			public void SendData(UserData user)
			{
                // With no subscriber the data goes nowhere, and a modal error box is shown in the
                // process hosting this object.
                if (_sendedData != null)
                {
                    selvaRia.Icomm.SendedDataEventHandler handler = null;
                    // One args object is shared by all handlers, but User is set again before each
                    // call, so a handler that changes it does not affect the next one.
                    UserEventArgs args = new UserEventArgs();

                    // GetInvocationList returns a copy, so removing a handler inside the loop does
                    // not disturb the iteration, and one failure does not stop the remaining
                    // subscribers.
                    foreach (Delegate d in _sendedData.GetInvocationList())
                    {
                        try
                        {
                            handler = (SendedDataEventHandler)d;
                            args.User = user;
                            handler(args);
                        }
                        catch (Exception)
                        {
                            // handler holds the one that just threw, because it is assigned before
                            // the call. That is the one unsubscribed here, through the locked
                            // remove accessor.
                            OnSendedData -= handler;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("消息发送失败!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }    
			}
		}

        public class CClient : MarshalByRefObject, IClient
        {
            #region IClient Members
            /// <summary>
            /// Backing delegate for Client, null until something subscribes.
            /// </summary>
            private selvaRia.Icomm.SendedDataEventHandler _client = null;
            public event selvaRia.Icomm.SendedDataEventHandler Client 
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    _client += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    _client -= value;
                }
            }

            /// <summary>
            /// Invokes all subscribers in a single call; if one throws, the ones after it are
            /// skipped and the exception reaches the caller.
            /// </summary>
            public void ClientSend(UserEventArgs e)
            {
                if (_client != null)
                {
                    _client(e);
                }
            }

            /// <summary>
            /// Same infinite lease as the server object.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            #endregion
        }
	}
}
