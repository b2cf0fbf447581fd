/*
 * Wraps one instance of T, looks up fields of T by name under fixed BindingFlags combinations, and
 * writes bounded values into that instance. SetClamped and SetAtLeast take a lambda that selects a
 * member, turn it into a name with GetMemberName, and resolve that name with GetPrivateField. They
 * then read a RangeAttribute or MinValueAttribute from the field and store the bounded value on
 * the wrapped instance.
 */
using System;
using UnityEngine;
using System.Reflection;
using System.Linq.Expressions;

public class ReflectionUtils<T> where T : class, new() {
	/// <summary>
	/// The object every setter writes to; it is assigned once by the constructor and lookups never
	/// use it.
	/// </summary>
	private readonly T target;

	public FieldInfo GetFieldExcludingInstanceStaticPublic(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public));
	}

	public void SetClamped<U>(Expression<Func<T, U>> selector, float value) {
		// The selected member must be a non-public instance field that carries a RangeAttribute. A
		// public field is not found here, and the attribute lookup below then has no field to
		// read.
		FieldInfo field = GetPrivateField(GetMemberName(selector));
		RangeAttribute range = GetAttribute<RangeAttribute>(field);
		// With Range(0, 10), a value of 15 is stored as 10 and -3 is stored as 0.
		field.SetValue(target, Mathf.Clamp(value, range.min, range.max));
	}

	public void SetClamped<U>(Expression<Func<T, U>> selector, int value) {
		FieldInfo field = GetPrivateField(GetMemberName(selector));
		RangeAttribute range = GetAttribute<RangeAttribute>(field);
		// Clamping runs in float and the cast truncates, so with Range(0, 5.5) a value of 7
		// becomes 5.5 and is stored as 5.
		field.SetValue(target, (int)Mathf.Clamp(value, range.min, range.max));
	}

	public FieldInfo GetDeclaredInstanceFieldIgnoreCase(string name) {
		return typeof(T).GetField(name, (BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
	}

	public A GetAttribute<A>(FieldInfo field) where A : Attribute {
		return (A)Attribute.GetCustomAttribute(field, typeof(A));
	}

	public FieldInfo GetFieldExcludingHierarchyInstance(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.FlattenHierarchy | BindingFlags.Instance));
	}

	public FieldInfo GetPrivateField(string name) {
		return typeof(T).GetField(name, (BindingFlags.Instance | BindingFlags.NonPublic));
	}

	public FieldInfo GetFieldExcludingVisibilityStatic(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static));
	}

	public string GetMemberName<U>(Expression<Func<T, U>> selector) {
		// Only a lambda whose body is a bare member access such as x => x.speed passes this check.
		// A body wrapped in a conversion, such as x => (object)x.speed, is not a MemberExpression
		// and throws.
		MemberExpression member = selector.Body as MemberExpression;
		if (member != null) {
			return member.Member.Name;
		}
		else {
			throw new InvalidOperationException("Member expression expected");
		}
	}

	public FieldInfo GetDeclaredStaticHierarchyField(string name) {
		return typeof(T).GetField(name, (BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.FlattenHierarchy));
	}

	public FieldInfo GetDeclaredInstanceField(string name) {
		return typeof(T).GetField(name, (BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Public));
	}

	public FieldInfo GetFieldExcludingInstanceStatic(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.Instance | BindingFlags.Static));
	}

	public FieldInfo GetDeclaredStaticHierarchyFieldIgnoreCase(string name) {
		return typeof(T).GetField(name, (BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.FlattenHierarchy));
	}

	public ReflectionUtils(T target) {
		this.target = target;
	}


	public FieldInfo GetFieldAllFlags(string name) {
		// Inverting Default turns on every flag bit at once.
		return typeof(T).GetField(name, ~BindingFlags.Default);
	}

	public FieldInfo GetDeclaredHierarchyField(string name) {
		return typeof(T).GetField(name, (BindingFlags.FlattenHierarchy | BindingFlags.DeclaredOnly));
	}

	public void SetAtLeast<U>(Expression<Func<T, U>> selector, int value) {
		FieldInfo field = GetPrivateField(GetMemberName(selector));
		// The int and float arguments select the float Max, and the cast truncates, so a value of
		// 2 with Minimum 3.5 is stored as 3.
		field.SetValue(target, (int)Mathf.Max(value, GetAttribute<MinValueAttribute>(field).Minimum));
	}

	public void SetAtLeast<U>(Expression<Func<T, U>> selector, float value) {
		FieldInfo field = GetPrivateField(GetMemberName(selector));
		field.SetValue(target, Mathf.Max(value, GetAttribute<MinValueAttribute>(field).Minimum));
	}

	public FieldInfo GetNonPublicInstanceField(string name) {
		return typeof(T).GetField(name, (BindingFlags.Instance | BindingFlags.NonPublic));
	}

	public FieldInfo GetFieldExcludingHierarchyInstanceDeclared(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.FlattenHierarchy | BindingFlags.Instance | BindingFlags.DeclaredOnly));
	}
}
