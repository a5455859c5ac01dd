using System;
using mwizard;
using Borland.Vcl;
using Borland.Vcl.Forms;

namespace mwizard
{
    public partial class TWizard
    {
        /// <summary>
        /// Class reference used by the VCL to make TWizard instances. Its two overrides match the two
        /// constructors.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Meta : TForm.Meta
        {
            public static TWizard.Meta Instance;
            public Meta()
            {
                FInstanceTypeHandle = typeof(TWizard).TypeHandle;
                FClassParent = TForm.Meta.Instance;
            }
            /// <summary>
            /// Sets up the single shared instance, then makes sure TWizard's own static setup has run.
            /// </summary>
            static Meta()
            {
                TWizard.Meta.Instance = new TWizard.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWizard).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TWizard(AOwner);
            }
            public override object CreateNew(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] wf a = default(wf))
            {
                return new TWizard(AOwner, Dummy, a);
            }
        }
    }
}
