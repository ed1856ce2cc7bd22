/*
 * Property attribute that carries a name fixed at construction and a dirty flag anyone can set.
 */
using UnityEngine;

public class SetPropertyAttribute : PropertyAttribute
{
	public string Name
	{
		get;
		private set;
	}

	public bool IsDirty
	{
		get;
		set;
	}

	public SetPropertyAttribute(string name)
	{
		Name = name;
	}
}
