/*
 * Constant length limits for report fields, grouped by area: the nested Exception class holds the
 * values for exception fields and the outer class holds those for event-level fields such as
 * program name, message and runtime info.
 */
using System;

namespace GARLENOR.Logger.Client
{
    internal class FieldMaxLength
    {
        public class Exception
        {
            public const Int32 MESSAGE = 2000;
            public const Int32 SOURCE = 1000;
            public const Int32 STACK_TRACE = 10000;
            public const Int32 TARGET_SITE = 10000;
            public const Int32 EXCEPTION_TYPE = 500;
            public const Int32 EXCEPTION_DETAILS = 10000;
            public const Int32 INNER_EXCEPTION_COUNT = 20;
        }

        public const Int32 PROGRAM_NAME = 100;
        public const Int32 MESSAGE = 200;
        public const Int32 RUNTIME_INFO = 30000;
        public const Int32 RUNTIME_INFO_TYPE = 500;
        public const Int32 SERVER_NAME = 100;
        public const Int32 DETAILS = 2000;
        public const Int32 END_USERNAME = 50;
        public const Int32 CUSTOMER_ID = 50;
    }
}
