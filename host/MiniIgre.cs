// The mini-game levels 3-9.
using UnityEngine;

static class MiniIgre
{
	public static void Registruj()
	{
	}
}
