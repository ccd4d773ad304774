/*
 * Defines several event-argument classes. Each class is filled only through its constructor and
 * read back through get-only properties, so an instance cannot change after it is raised with an
 * event. Values are stored exactly as passed, with no validation or parsing. Positions and times
 * stay strings, so conversion is left to the handler. The one derived value is
 * LoopItReportEventArgs.Completion, which turns a stored bool into an integer.
 */
using System;

namespace PriraLor
{
    public class StringTypeEventArgs : EventArgs
    {
        private String text;
        private int strLen;

        /// <summary>
        /// The length is stored as given and is never computed from the text, so the two can
        /// disagree. For example, passing ("abc", 5) gives StrStr "abc" and StrLen 5.
        /// </summary>
        public StringTypeEventArgs(String str, int len)
     {
       text = str;
       strLen  = len;
     }

      public String StrStr
      {
          get { return text; }
      }

      public int StrLen
      {
         get { return strLen; }
      }

    }



    public class DialogBoxEventArgs : EventArgs
    {
        private String    text;
        private int       val;

        public DialogBoxEventArgs(String _str, int _val)
         {
           text        =  _str;           
           val         =  _val;
         
         }
  
      public String StrStr
      {
          get { return text; }
      }

      public int Val
      {
         get { return val; }
      }
     }

    public class IntTypeEventArgs : EventArgs
    {
      private int param1;
      private int param2;

      /// <summary>
      /// The two integers are kept in the order passed. Param1 returns the first and Param2 the
      /// second.
      /// </summary>
      public IntTypeEventArgs(int val1, int val2)
      {
         param1     =  val1;
         param2     =  val2;
      }

      public int Param1
      {
         get { return param1; }
      }

      public int Param2
      {
         get { return param2; }
      }
     }

    public class ReferencePosEventArgs : EventArgs
    {
      private String       lat;
      private String       lon;
      private bool         def;
      private bool         enb;

      /// <summary>
      /// The parameter order puts enable before default, which differs from the field and property
      /// order. Callers must pass _enb third and _def fourth.
      /// </summary>
      public ReferencePosEventArgs(String _lat, String _lon, bool _enb, bool _def)
      {
         lat     =  _lat;
         lon     =  _lon;
         enb     =  _enb;
         def     =  _def;
      }

      public String Lat
      {
         get { return lat; }
      }

      public String Lon
      {
         get { return lon; }
      }

      public bool Enb
      {
         get { return enb; }
      }

      public bool Def
      {
         get { return def; }
      }
    }

    public class SendTestCmdEventArgs : EventArgs
    {
     private int        testType;
     private bool       updateHist;
     private bool       armTime;

     /// <summary>
     /// The value passed as _startType is stored and exposed as TestType.
     /// </summary>
     public SendTestCmdEventArgs(int _startType, bool _updateHist, bool _armTime)
     {
        testType    =  _startType;
        updateHist  =  _updateHist;
        armTime     =  _armTime;
     }

     public int TestType
     {
        get { return testType; }
     }

    public bool UpdateHist
     {
        get { return updateHist; }
     }

    public bool ArmTime
     {
        get { return armTime; }
     }

    }

    public class LoopItReportEventArgs : EventArgs
    {
        private Int32 loopCount;
        private Int32 currCount;
        private Int32 fixStatus;
        private Int32 completeSec;
        private bool  completion;      
          

        /// <summary>
        /// The argument order maps _count to LoopCount, _currCount to CurrCount, _status to
        /// FixStatus and _completeSec to CompleteSec. The bool is kept for Completion.
        /// </summary>
        public LoopItReportEventArgs(Int32 _count, Int32 _currCount, Int32 _status, Int32 _completeSec, bool _completion)
        {
           loopCount     =  _count;
           currCount     =  _currCount;
           fixStatus     =  _status;
           completeSec   =  _completeSec;
           completion    =  _completion;
           
        }

        public Int32 LoopCount
        {
            get { return loopCount; }
        }

        public Int32 CurrCount
        {
            get { return currCount; }
        }

        public Int32 FixStatus
        {
            get { return fixStatus; }
        }

        public Int32 CompleteSec
        {
            get { return completeSec; }
        }

        /// <summary>
        /// The stored bool is returned as an integer: true gives 1 and false gives 0. Handlers
        /// compare against 1, not a bool.
        /// </summary>
        public Int32 Completion
        {
            get { return completion ? 1 : 0; }
        }

    }

    public class PostNavStatesEventArgs : EventArgs
    {
        private Int32    seqNum;
        private String   pcTime;
        private Int32    trigger;
        private String   nmeaTag;
        private String   utcTime;
        private String   lat;
        private String   lon;
        private Int32    fixStatus;

        /// <summary>
        /// All eight values are stored unchanged in the order given. Times, tag and coordinates
        /// stay strings, so no formatting or parsing happens here.
        /// </summary>
        public PostNavStatesEventArgs(Int32 _seqNum,String _pcTime,Int32 _trigger, String _nmeaTag,
                                      String _utcTime, String _lat, String _lon, Int32 _fixStatus)
        {
           seqNum      =   _seqNum;
           pcTime      =   _pcTime;
           trigger     =   _trigger;
           nmeaTag     =   _nmeaTag;
           utcTime     =   _utcTime;
           lat         =   _lat;
           lon         =   _lon;
           fixStatus   =   _fixStatus;

        }

        public Int32 SeqNum
        {
           get { return seqNum; }
        }

       public String PcTime
        {
           get { return pcTime; }
        }


      public Int32 Trigger 
       {
           get { return trigger; }
       }


      public String NmeaTag
      {
         get { return nmeaTag; }
      }


      public String UtcTime
      {
           get { return utcTime; }
      }


      public String Lat
      {
           get { return lat; }
      }

      public String Lon
      {
           get { return lon; }
      }

      public Int32 FixStatus
      {
           get { return fixStatus; }
      }
    }

 
}
