using System;
using UnityEngine;
using System.Reflection;
using System.Linq.Expressions;

/// <summary>
/// Wraps one target object. The setters find a non-public instance field by the name the selector
/// points at, then bound the value using an attribute on that field.
/// </summary>
public class GPBAMPCELNO<T> where T : class, new() {
	private readonly T target;

	public FieldInfo GetFieldExcludingInstanceStaticPublic(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public));
	}

	public void SetClamped<U>(Expression<Func<T, U>> selector, float value) {
		FieldInfo a = GetPrivateField(GetMemberName(selector));
		RangeAttribute b = GetAttribute<RangeAttribute>(a);
		// For example, with Range(0, 10), a value of 12.5 stores 10. SetValue does not convert, so
		// the field must be a float.
		a.SetValue(target, Mathf.Clamp(value, b.min, b.max));
	}

	public void SetClamped<U>(Expression<Func<T, U>> selector, int value) {
		FieldInfo a = GetPrivateField(GetMemberName(selector));
		RangeAttribute b = GetAttribute<RangeAttribute>(a);
		// The clamp is done in float and the result is truncated, so Range(0, 9.5) with 20 stores
		// 9.
		a.SetValue(target, (int)Mathf.Clamp(value, b.min, b.max));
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
		// Public fields are not matched, so the setters work only on non-public instance fields.
		return typeof(T).GetField(name, (BindingFlags.Instance | BindingFlags.NonPublic));
	}

	public FieldInfo GetFieldExcludingVisibilityStatic(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static));
	}

	public string GetMemberName<U>(Expression<Func<T, U>> selector) {
		// Only a plain member access works here. A body like x => x.a + 1 is not a
		// MemberExpression, so it throws.
		MemberExpression a = ((LambdaExpression)selector).Body as MemberExpression;
		if (a != null) {
			return a.Member.Name;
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

	public GPBAMPCELNO(T target) {
		this.target = target;
	}

	public void INIPANLIDHG<U>(Expression<Func<T, U>> selector, int value) { SetAtLeast(selector, value); }
	public void INIPANLIDHG<U>(Expression<Func<T, U>> selector, float value) { SetAtLeast(selector, value); }
	public void OGKKBBJCBIC<U>(Expression<Func<T, U>> selector, int value) { SetClamped(selector, value); }

	public FieldInfo GetFieldAllFlags(string name) {
		// ~Default sets every flag, including IgnoreCase and DeclaredOnly.
		return typeof(T).GetField(name, ~BindingFlags.Default);
	}

	public FieldInfo GetDeclaredHierarchyField(string name) {
		return typeof(T).GetField(name, (BindingFlags.FlattenHierarchy | BindingFlags.DeclaredOnly));
	}

	public void SetAtLeast<U>(Expression<Func<T, U>> selector, int value) {
		FieldInfo a = GetPrivateField(GetMemberName(selector));
		// The int is widened to float for Max. With a Minimum of 2.5 and a value of 1, this stores
		// 2.
		a.SetValue(target, (int)Mathf.Max(value, GetAttribute<MinValueAttribute>(a).Minimum));
	}

	public void SetAtLeast<U>(Expression<Func<T, U>> selector, float value) {
		FieldInfo a = GetPrivateField(GetMemberName(selector));
		a.SetValue(target, Mathf.Max(value, GetAttribute<MinValueAttribute>(a).Minimum));
	}

	public FieldInfo GetNonPublicInstanceField(string name) {
		return typeof(T).GetField(name, (BindingFlags.Instance | BindingFlags.NonPublic));
	}

	public FieldInfo GetFieldExcludingHierarchyInstanceDeclared(string name) {
		return typeof(T).GetField(name, ~(BindingFlags.FlattenHierarchy | BindingFlags.Instance | BindingFlags.DeclaredOnly));
	}
}
