/*
 * Declares only an empty constructor, so entering it runs only base FsmStateAction behaviour.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory ("DaldenexFramework")]
public class GooglePlayIsLogged : FsmStateAction
{

	public GooglePlayIsLogged ()
	{
	}
	
	
}
