/*
 * Every access to instance searches the scene again, so it gives null when no such component
 * exists.
 */
using UnityEngine;

namespace Cyvilin.General
{
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		public static T instance
		{
			get { return FindObjectOfType<T>(); }
		}
	}
}
