using System;
using mwizard;
using Borland.Vcl;
using Borland.Vcl.Forms;

namespace mwizard
{
    public partial class T_J
    {
        /// <summary>
        /// Class reference used by the VCL to make T_J instances. Its two overrides match the two
        /// constructors.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class vh : TForm.ir
        {
            public static T_J.vh azs;
            public vh()
            {
                FInstanceTypeHandle = typeof(T_J).TypeHandle;
                FClassParent = TForm.ir.ann;
            }
            /// <summary>
            /// Sets up the single shared instance, then makes sure T_J's own static setup has run.
            /// </summary>
            static vh()
            {
                T_J.vh.azs = new T_J.vh();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T_J).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new T_J(AOwner);
            }
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] wf a = default(wf))
            {
                return new T_J(AOwner, Dummy, a);
            }
        }
    }
}
