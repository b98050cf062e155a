/*
 * Gathers several exceptions so that one throw reports all of them; Message joins what Add stored.
 */
using System;

namespace TELRAVIK.Framework.Exception
{
    /// <summary>
    /// 多个异常封装到此类中，供上层取得全部异常信息。这样避免多次捕获异常后操作再返回所造成的问题
    /// </summary>
    public class MultiException : System.Exception
    {
        private System.Collections.ArrayList Exceptions = new System.Collections.ArrayList();

        public override string Message
        {
            get
            {
                // Empty list: a fixed text replaces the base message.
                if (Exceptions.Count == 0)
                    return "A MultiException was thrown but no internal exceptions were available to provide additional information.";

                string errmsg = "";

                System.Exception e;

                for (int i = 0; i < Exceptions.Count; i++)
                {

                    e = (System.Exception)Exceptions[i];

                    errmsg += e.Message;

                    // The separator goes only between items: messages A and B give A, CR LF, B,
                    // with no trailing break.
                    if (i < Exceptions.Count - 1)
                    {
                        errmsg += "\r\n";
                    }
                }
                return errmsg;
            }
        }

        /// <summary>
        /// Returns the list index that ArrayList.Add assigns, 0 for the first exception.
        /// </summary>
        public int Add(System.Exception exception)
        {
            return Exceptions.Add(exception);
        }
    }
}
