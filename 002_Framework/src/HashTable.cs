/*
 * Stores string, int, Vector3, bool and Color values under string keys, one dictionary per type,
 * picked by which Add overload the value's type selects. Contains, GetType and Get search the
 * dictionaries in the same order, so a key added under two types reports the earlier one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HashTable : MonoBehaviour {
	private Dictionary<string, string> m_pcStringDic;
	private Dictionary<string, int> m_pcIntDic;
	private Dictionary<string, Vector3> m_pcVectorDic;
	private Dictionary<string, bool> m_pcBoolDic;
	private Dictionary<string, Color> m_pcColorDic;

	/// <summary>
	/// The dictionaries exist only once this constructor has run, and every Add and lookup depends
	/// on them.
	/// </summary>
	public HashTable(){
		m_pcStringDic = new Dictionary<string, string>();
		m_pcIntDic = new Dictionary<string, int>();
		m_pcVectorDic = new Dictionary<string, Vector3>();
		m_pcBoolDic = new Dictionary<string, bool>();
		m_pcColorDic = new Dictionary<string, Color>();
    }
	
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Assigning through the indexer overwrites an existing value in this type's dictionary only. A
	/// null key throws ArgumentNullException.
	/// </summary>
	public void Add(string key, string value){
		m_pcStringDic[key] = value;
    }

	public void Add(string key, int value){
		m_pcIntDic[key] = value;
    }
	
	public void Add(string key, Vector3 value){
		m_pcVectorDic[key] = value;
    }
	
	public void Add(string key, bool value){
		m_pcBoolDic[key] = value;
    }
	
	public void Add(string key, Color value){
		m_pcColorDic[key] = value;
    }
	
	public bool Contains(string key){
		if (m_pcStringDic.ContainsKey(key)
			|| m_pcIntDic.ContainsKey(key)
			|| m_pcVectorDic.ContainsKey(key)
			|| m_pcBoolDic.ContainsKey(key)
			|| m_pcColorDic.ContainsKey(key) )
			return true;
				
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Returns null for an unknown key, so callers must check the result before using it.
	/// </summary>
	public Type GetType(string key){
	
		if( m_pcStringDic.ContainsKey(key))
		 	return typeof(string);
		else if (m_pcIntDic.ContainsKey(key)) 
			return typeof(int);
		else if (m_pcVectorDic.ContainsKey(key)) 
			return typeof(Vector3);
		else if (m_pcBoolDic.ContainsKey(key)) 
			return typeof(bool);
		else if (m_pcColorDic.ContainsKey(key))
			return typeof(Color);
		else
		{
			return null;
		}
	}	
	
	/// <summary>
	/// Non-string values come back as their ToString text; an int 5 yields "5", and a bool true
	/// yields "True".
	/// </summary>
	public string Get(string key){
		if (!Contains(key)) return null;
		
		if( m_pcStringDic.ContainsKey(key))
			return m_pcStringDic[key];
		else if (m_pcIntDic.ContainsKey(key)) 
			return m_pcIntDic[key].ToString();
		else if (m_pcVectorDic.ContainsKey(key)) 
			return m_pcVectorDic[key].ToString();
		else if (m_pcBoolDic.ContainsKey(key)) 
			return m_pcBoolDic[key].ToString();
		else if (m_pcColorDic.ContainsKey(key))
			return m_pcColorDic[key].ToString();
		else
		{
			return null;
		}
	}	
}
