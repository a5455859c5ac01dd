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
        public class Meta : TForm.Meta
        {
            public static T_J.Meta Instance;
            public Meta()
            {
                FInstanceTypeHandle = typeof(T_J).TypeHandle;
                FClassParent = TForm.Meta.Instance;
            }
            /// <summary>
            /// Sets up the single shared instance, then makes sure T_J's own static setup has run.
            /// </summary>
            static Meta()
            {
                T_J.Meta.Instance = new T_J.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T_J).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new T_J(AOwner);
            }
            public override object CreateNew(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] wf a = default(wf))
            {
                return new T_J(AOwner, Dummy, a);
            }
        }
    }
}
