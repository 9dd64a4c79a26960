/*
 * String helpers. Find returns the index of the first element equal to value, or -1 if none
 * matches. ToCommaSeparatedString joins an ArrayList of strings with commas, with no trailing
 * comma, and returns an empty string for an empty list.
 */
using System;
using System.Collections;
using UnityEngine;

public class MVRArrayUtil
{
	public static int Find(string value, string[] array)
	{
		int cont = 0;
		foreach(string element in array)
		{
			if (element.Equals(value)) return cont;
			cont++;
		}
		return -1;
	}
	
	public static string ToCommaSeparatedString(ArrayList array)
	{
		bool isFirst = true;
		string value = string.Empty;
		foreach(string element in array)
		{
			if (!isFirst) value += ",";
			isFirst = false;
			value += element;
		}
		return value;
	}
}
