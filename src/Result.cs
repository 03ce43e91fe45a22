/*
 * Neither static field is assigned here, so both stay null until set.
 */
using UnityEngine;

public class Result
{
	public static Result OK;
	public static Result ERROR;
}
