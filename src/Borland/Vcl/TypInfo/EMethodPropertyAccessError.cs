/*
 * Defines an exception type derived from EMethodPropertyError, paired with a nested metaclass
 * whose three Create overloads mirror the three constructors. The metaclass singleton records this
 * type's handle and links to the parent metaclass singleton, so creating an instance through a
 * class reference follows the exception hierarchy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

using Borland.Vcl;
namespace Borland.Vcl.TypInfo {
public class EMethodPropertyAccessError : EMethodPropertyError {
	
	/// <summary>
	/// Runs Unit's class constructor first, so its static setup is done before this type is used.
	/// </summary>
	static EMethodPropertyAccessError() { RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle); }
	public EMethodPropertyAccessError() { }
	public EMethodPropertyAccessError(string message) : base(message) { }
	public EMethodPropertyAccessError(string message, Exception innerException) : base(message, innerException) { }
[CLSCompliant(false)]
[ComVisible(false)]public class MetaClass : EMethodPropertyError.Meta
{
	public  MetaClass(){this.FInstanceTypeHandle = typeof(EMethodPropertyAccessError).TypeHandle;this.FClassParent = EMethodPropertyError.Meta.Instance;}
	/// <summary>
	/// Assigns Instance before forcing the exception's class constructor to run.
	/// </summary>
	static MetaClass(){
	Instance = new EMethodPropertyAccessError.MetaClass();
	RuntimeHelpers.RunClassConstructor(typeof(EMethodPropertyAccessError).TypeHandle);
	}public static EMethodPropertyAccessError.MetaClass Instance;
	public override object Create()
	{
		return new EMethodPropertyAccessError();
	}
	public override object Create(string message)
	{
		return new EMethodPropertyAccessError(message);
	}
	public override object Create(string message, Exception innerException)
	{
		return new EMethodPropertyAccessError(message, innerException);
	}
}
}
}
