using UnityEngine;

/// <summary>
/// An interface for singletons.
/// </summary>
internal interface ISingletonMonoBehaviour
{
    /// <summary>
    /// Is this singleton used as a singleton object?
    /// </summary>
    bool isSingletonObject { get; }
}
