using System;
using System.Diagnostics.CodeAnalysis;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Base class for all exceptions in this wrapper.
    /// </summary>
    public partial class GenericException : Exception
    {

        /// <summary>
        /// Stores the source location in Exception.Data so that it travels with the exception.
        /// Data.Add throws ArgumentException on a duplicate key, so each key must be added only
        /// once per instance.
        /// </summary>
        public GenericException(string message, string fileName, int line) : base(message)
        {
            Data.Add("FileName", fileName);
            Data.Add("FileLine", line);

            // Keeps this instance reachable until construction ends. The same call at the end of
            // the other members here has the same purpose.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 0 when the exception came from the message-only constructor, which records no
        /// line.
        /// </summary>
        public int SourceLine
        {
            get
            {
                int retVal;

                if (Data.Contains("FileLine"))
                {
                    // The unboxing cast must be to int, because the line was boxed as an int in
                    // the constructor.
                    retVal = (int)Data["FileLine"];
                }
                else
                {
                    retVal = 0;
                }
                
                GC.KeepAlive(this);

                return retVal;
            }
        }
    }


    /// <summary>
    /// Exception to be thrown on Win32 errors.
    /// </summary>
    public partial class CStWin32ErrorException : GenericException
    {
        /// <summary>
        /// The code is kept as a uint in Data rather than in the int HResult property. Codes with
        /// the top bit set therefore keep their unsigned value without sign conversion.
        /// </summary>
        public CStWin32ErrorException(uint hResult,
                                      string functionName,
                                      string message,
                                      string fileName,
                                      int line) : base(message, fileName, line)
        {
            Data.Add("HRESULT", hResult);
            Data.Add("FunctionName", functionName);
            
            GC.KeepAlive(this);
        }

        public string FunctionName
        {
            get
            {
                string retVal = (string)Data["FunctionName"];
                
                GC.KeepAlive(this);

                return retVal;
            }
        }
    }


    /// <summary>
    /// Exception to be thrown when an invalid argument is supplied to a method.
    /// </summary>
    public class InvalidArgumentException : GenericException
    {
        public InvalidArgumentException(string message) : base(message) { }

        public InvalidArgumentException(string message,
                                        string fileName,
                                        int line)  : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown when accessing an index out of range of a list.
    /// </summary>
    public class OutOfRangeException : GenericException
    {
        public OutOfRangeException(string message) : base(message) { }

        public OutOfRangeException(string message,
                                   string fileName,
                                   int line) : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown on errors while getting a property of a GenICam element.
    /// </summary>
    public class PropertyException :GenericException
    {
        public PropertyException(string message) : base(message) { }

        public PropertyException(string message,
                                 string fileName,
                                 int line) : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown on runtime errors.
    /// </summary>
    public class RuntimeException : GenericException
    {
        public RuntimeException(string message) : base(message) { }

        public RuntimeException(string message,
                                string fileName,
                                int line) : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown on unexpected behavior that signals a bug within the GenTL producer library.
    /// If this exception type is thrown, the GenTL producer implementation has to be fixed.
    /// </summary>
    public class LogicalErrorException : GenericException
    {
        public LogicalErrorException(string message) : base(message) { }

        public LogicalErrorException(string message,
                                     string fileName,
                                     int line) : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown on accessing a GenICam element while it is in a state that does not allow to do so.
    /// </summary>
    public class AccessException : GenericException
    {
        public AccessException(string message) : base(message) { }

        public AccessException(string message,
                               string fileName,
                               int line) : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown if an operation timed out.
    /// </summary>
    public class TimeoutException : GenericException
    {
        /// <summary>
        /// This type has the same name as System.TimeoutException. Files that import both
        /// namespaces must qualify the name.
        /// </summary>
        public TimeoutException(string message) : base(message) { }

        public TimeoutException(string message,
                                string fileName,
                                int line) : base(message, fileName, line) { }
    }


    /// <summary>
    /// Exception to be thrown if an invalid class type is passed to a DynamicCast method.
    /// </summary>
    public class DynamicCastException : GenericException
    {
        public DynamicCastException(string message) : base(message) { }

        public DynamicCastException(string message,
                                    string fileName,
                                    int line) : base(message, fileName, line) { }
    }
}
