/*
 * Packages a command code with an optional string and two integer parameters for an event. Three
 * constructors cover the cases with all values, with a string only, or with the command alone;
 * missing values become 0 or an empty string.
 */
using System;

namespace PriraLor
{
    public class SysAidCmdArgs : EventArgs
    {
        private int cmd;
        private string strParam;
        private int nParam1;
        private int nParam2;

        // The constructor. Its main purpose is to construct
        // instances of the SysAidCmdArgs class.
        public SysAidCmdArgs (int _cmd, string _str, int _param1, int _param2)
        {
            cmd = _cmd;
            strParam = _str;
            nParam1 = _param1;
            nParam2 = _param2;
        }

        /// <summary>
        /// Both integer parameters default to 0; a null string is kept as null.
        /// </summary>
        public SysAidCmdArgs(int _cmd, string _str)
        {
            cmd = _cmd;
            strParam = _str;
            nParam1 = 0;
            nParam2 = 0;
        }

        /// <summary>
        /// With only a command, StrParam is an empty string rather than null, so readers can use it
        /// without a null check.
        /// </summary>
        public SysAidCmdArgs(int _cmd)
        {
            cmd = _cmd;
            strParam = "";
            nParam1 = 0;
            nParam2 = 0;
        }

        public int Cmd
        {
            get { return cmd; }
        }
        public string StrParam
        {
            get { return strParam; }
        }
        public int Param1
        {
            get { return nParam1; }
        }
        public int Param2
        {
            get { return nParam2; }
        }
    }

}
