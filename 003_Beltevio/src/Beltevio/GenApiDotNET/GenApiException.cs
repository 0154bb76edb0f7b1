using System;

namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Base of every error this library raises; source file and line ride in Exception.Data so they
    /// survive without extra fields.
    /// </summary>
    public class GenericException : Exception
    {
        public GenericException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Data.Add throws if a key already exists, so each key is written once per instance.
        /// </summary>
        public GenericException(string message, string fileName, int line)
            : base(message)
        {
            this.Data.Add("FileName", fileName);
            this.Data.Add("FileLine", line);
        }

        public string Description
        {
            get
            {
                return this.Message;
            }
        }

        public string SourceFileName
        {
            get
            {
                if (this.Data.Contains("FileName"))
                {
                    return (string)this.Data["FileName"];
                }

                // Exceptions built without location report an empty name and line 0 rather than
                // throwing.
                return "";
            }
        }

        public int SourceLine
        {
            get
            {
                if (this.Data.Contains("FileLine"))
                {
                    return (int)this.Data["FileLine"];
                }

                return 0;
            }
        }
    }

    /// <summary>
    /// Carries the GenTL error code in HResult, so GetError returns exactly the value passed in.
    /// </summary>
    public class CStGenTLErrorException : GenericException
    {
        public CStGenTLErrorException(int gcError, string functionName, string message, string fileName, int line)
            : base(message, fileName, line)
        {
            this.HResult = gcError;
            this.Data.Add("FunctionName", functionName);
        }

        public int GetError()
        {
            return this.HResult;
        }

        public string FunctionName
        {
            get
            {
                // Present whenever this constructor ran; the cast would fail only if Data were
                // altered afterwards.
                return (string)this.Data["FunctionName"];
            }
        }
    }

    /// <summary>
    /// The unsigned code is kept in Data, since HResult is a signed int and cannot hold it without
    /// reinterpretation.
    /// </summary>
    public class CStWin32ErrorException : GenericException
    {
        public CStWin32ErrorException(uint hResult, string functionName, string message, string fileName, int line)
            : base(message, fileName, line)
        {
            this.Data.Add("HRESULT", hResult);
            this.Data.Add("FunctionName", functionName);
        }

        public uint GetError()
        {
            // Unboxing must use uint, the type stored by the constructor, or the cast throws.
            return (uint)this.Data["HRESULT"];
        }

        public string FunctionName
        {
            get
            {
                return (string)this.Data["FunctionName"];
            }
        }
    }

    public class InvalidArgumentException : GenericException
    {
        public InvalidArgumentException(string message)
            : base(message)
        {
        }

        public InvalidArgumentException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    public class OutOfRangeException : GenericException
    {
        public OutOfRangeException(string message)
            : base(message)
        {
        }

        public OutOfRangeException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    public class PropertyException : GenericException
    {
        public PropertyException(string message)
            : base(message)
        {
        }

        public PropertyException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    public class RuntimeException : GenericException
    {
        public RuntimeException(string message)
            : base(message)
        {
        }

        public RuntimeException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    public class LogicalErrorException : GenericException
    {
        public LogicalErrorException(string message)
            : base(message)
        {
        }

        public LogicalErrorException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    public class AccessException : GenericException
    {
        public AccessException(string message)
            : base(message)
        {
        }

        public AccessException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    /// <summary>
    /// Shares its name with System.TimeoutException; code importing both namespaces must qualify
    /// it.
    /// </summary>
    public class TimeoutException : GenericException
    {
        public TimeoutException(string message)
            : base(message)
        {
        }

        public TimeoutException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }


    public class DynamicCastException : GenericException
    {
        public DynamicCastException(string message)
            : base(message)
        {
        }

        public DynamicCastException(string message, string fileName, int line)
            : base(message, fileName, line)
        {
        }
    }
}
