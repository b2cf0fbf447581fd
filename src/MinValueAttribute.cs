using UnityEngine;

/// <summary>
/// Gives only a lower bound. ReflectionUtils.SetAtLeast reads it.
/// </summary>
public sealed class MinValueAttribute : PropertyAttribute {
	public readonly float Minimum;
	public MinValueAttribute(float Minimum) {
		this.Minimum = Minimum;
	}
}
