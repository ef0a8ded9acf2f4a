/*
 * Pairs a material name with its texture name.
 */
using System;

using UnityEngine;
using Debug = UnityEngine.Debug;

#pragma warning disable 162

struct OBJMaterial
{
	public String name;
	public String textureName;
}
