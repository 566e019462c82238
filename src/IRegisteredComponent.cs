using UnityEngine;

/// <summary>
/// A component that needs to be registered should implement this interface.
/// </summary>
public interface IRegisteredComponent
{
	/// <summary>
	/// Base class type that component needs to register to.
	/// </summary>
	/// <returns></returns>
	System.Type GetRegisteredComponentBaseClassType();
}
