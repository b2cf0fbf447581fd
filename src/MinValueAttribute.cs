using UnityEngine;

/// <summary>
/// Gives only a lower bound. ExtType.SetAtLeast reads it.
/// </summary>
public sealed class MinValueAttribute : PropertyAttribute {
	public readonly float Minimum;
	public MinValueAttribute(float Minimum) {
		this.Minimum = Minimum;
	}
}
