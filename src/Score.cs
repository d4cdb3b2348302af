/*
 * At start, fills its Text with a saved PlayerPrefs value, read as an int, float or string
 * according to returnType.
 */
using UnityEngine.UI;
using UnityEngine;

public class Score : MonoBehaviour {

    public enum ValueType
    {
        Int,
        Float,
        String
    }
    public string key;
    public int id;

    public ValueType returnType;

    public string get()
    {
        switch(returnType)
        {
            // The key is formatted with id: key "score{0}" and id 1 read "score1". A missing key
            // yields 0 or empty.
            case ValueType.Float: return PlayerPrefs.GetFloat(string.Format(key, id)).ToString();
            case ValueType.Int: return PlayerPrefs.GetInt(string.Format(key, id)).ToString();
            case ValueType.String: return PlayerPrefs.GetString(string.Format(key, id), string.Empty);
            default: return null;
        }
    }

    void Start()
    {
        GetComponent<Text>().text = get();
    }
}
