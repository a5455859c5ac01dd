/*
 * Defines two exception types for read and write failures, both derived from EFilerError, each
 * paired with a nested descriptor object that can build instances and names its parent descriptor.
 * Each descriptor's static constructor publishes a single shared Instance and then forces the
 * exception type's own static constructor to run. That static constructor in turn forces the Unit
 * class constructor. So touching either the descriptor or the exception type first leaves the same
 * types initialized.
 */
namespace Borland.Vcl.Classes
{
    using System;
    using Borland.Vcl;
    
    public class EReadError : Borland.Vcl.Classes.EFilerError
    {
        /// <summary>
        /// Descriptor for EReadError: records its type handle and a link to EFilerError's
        /// descriptor, and creates EReadError objects through the base Create overloads.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class ReadErrorMeta : Borland.Vcl.Classes.EFilerError.Meta
        {
            /// <summary>
            /// Assigned once by the static constructor below; code reaching EReadError through its
            /// descriptor reads this shared object.
            /// </summary>
            public static EReadError.ReadErrorMeta Instance;
            public ReadErrorMeta() : 
                    base()
            {
                this.FInstanceTypeHandle = typeof(EReadError).TypeHandle;
                // Links to whatever EFilerError.Meta.Instance holds when this constructor runs,
                // giving a parent chain from read error to filer error.
                this.FClassParent = Borland.Vcl.Classes.EFilerError.Meta.Instance;
            }

            static ReadErrorMeta()
            {
                EReadError.ReadErrorMeta.Instance = new Borland.Vcl.Classes.EReadError.ReadErrorMeta();
                // Runs after Instance is assigned, so EReadError's static constructor, and Unit's
                // through it, have run once the descriptor exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.EReadError).TypeHandle);
            }

            /// <summary>
            /// Each Create overload calls the EReadError constructor with the same arguments, so
            /// code holding only the descriptor can raise the exception.
            /// </summary>
            public override object Create()
            {
                return new Borland.Vcl.Classes.EReadError();
            }

            public override object Create(System.String message)
            {
                return new Borland.Vcl.Classes.EReadError(message);
            }

            public override object Create(System.String message, System.Exception innerException)
            {
                return new Borland.Vcl.Classes.EReadError(message, innerException);
            }
        }

        static EReadError()
        {
            // Forces Unit's class constructor before any EReadError is used, whether or not the
            // descriptor was touched first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Classes.Unit)).TypeHandle);
        }

        public EReadError()
        {
        }

        public EReadError(System.String message) : 
                base(message)
        {
        }

        public EReadError(System.String message, System.Exception innerException) : 
                base(message, innerException)
        {
        }
    }

    public class EWriteError : Borland.Vcl.Classes.EFilerError
    {
        /// <summary>
        /// WriteErrorMeta follows ReadErrorMeta step for step, but targets EWriteError.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class WriteErrorMeta : Borland.Vcl.Classes.EFilerError.Meta
        {
            public static EWriteError.WriteErrorMeta Instance;
            public WriteErrorMeta() : 
                    base()
            {
                this.FInstanceTypeHandle = typeof(EWriteError).TypeHandle;
                this.FClassParent = Borland.Vcl.Classes.EFilerError.Meta.Instance;
            }

            static WriteErrorMeta()
            {
                EWriteError.WriteErrorMeta.Instance = new Borland.Vcl.Classes.EWriteError.WriteErrorMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.EWriteError).TypeHandle);
            }

            public override object Create()
            {
                return new Borland.Vcl.Classes.EWriteError();
            }

            public override object Create(System.String message)
            {
                return new Borland.Vcl.Classes.EWriteError(message);
            }

            public override object Create(System.String message, System.Exception innerException)
            {
                return new Borland.Vcl.Classes.EWriteError(message, innerException);
            }
        }

        static EWriteError()
        {
            // Mirrors EReadError: the Unit class constructor runs before any EWriteError is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Classes.Unit)).TypeHandle);
        }

        public EWriteError()
        {
        }

        public EWriteError(System.String message) : 
                base(message)
        {
        }

        public EWriteError(System.String message, System.Exception innerException) : 
                base(message, innerException)
        {
        }
    }
}
