/*
 * ScriptableObject asset holding a list of entries, each an integer number, a code string and
 * integer sizes, collider sizes, offsets and positions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PastelData : ScriptableObject
{
	[Serializable]
	public class Contents
	{
		public int iNumber;

		public string sCode;

		public int iWidth;

		public int iHeight;

		public int iWidthCollider;

		public int iHeightCollider;

		public int iOffsetX;

		public int iOffsetY;

		public int iXPosition;

		public int iYPosition;
	}

	/// <summary>
	/// The list starts empty rather than null.
	/// </summary>
	public List<PastelData.Contents> Llist = new List<PastelData.Contents>();
}
