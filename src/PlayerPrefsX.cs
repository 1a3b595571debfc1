using System;
using System.Text;
using UnityEngine;

/// <summary>
/// PlayerPrefsX is a helper class that implements data types that are not supported
/// natively by PlayerPrefs class in Unity3d (<a href="http://unity3d.com/support/documentation/ScriptReference/PlayerPrefs.html">http://unity3d.com/support/documentation/ScriptReference/PlayerPrefs.html</a>).
/// It currently supports saving and loading of arrays of bool, int, float, and string types.
/// To use the methods in this class, simply call the necessary static method (<see cref="SetBoolArray">for eg.</see>)
/// like you would call any native PlayerPrefs method. (<see cref="PlayerPrefs.SetInt">PlayerPrefs.SetInt()</see>).
/// </summary>
public class PlayerPrefsX : MonoBehaviour
{
    // Vector3
    public static bool SetVector3(string key, Vector3 vector)
    {
        // Stored as a three-element float array under the same key, so it can be read back with
        // GetVector3 or GetFloatArray.
        return SetFloatArray(key, new float[] { vector.x, vector.y, vector.z });
    }

    public static Vector3 GetVector3(string key)
    {
        float[] floatArray = GetFloatArray(key);

        // A missing key gives an empty array, so a missing or short entry returns Vector3.zero
        // instead of failing on the index; elements past the third are ignored.
        if (floatArray.Length < 3)
            return Vector3.zero;

        return new Vector3(floatArray[0], floatArray[1], floatArray[2]);
    }

    // Bool Array
    /// <summary>
    /// Saves boolean array to the user's platform with the key parameter as its file name. This key can be used to retrieve the data back from the user's platform.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="boolArray">Bool array.</param>
    public static bool SetBoolArray(String key, params bool[] boolArray)
    {
        // An empty array is never written and reports false, so reading a key that was only ever
        // set this way returns an empty array.
        if (boolArray.Length == 0)
            return false;

        StringBuilder stringBuilder = new StringBuilder();

        // Every element but the last is followed by '|', so three values become "True|False|True"
        // and Split('|') yields exactly three parts again.
        for (int i = 0; i < boolArray.Length - 1; i++)
            stringBuilder.Append(boolArray[i]).Append("|");

        stringBuilder.Append(boolArray[boolArray.Length - 1]);

        // Any exception from PlayerPrefs.SetString is caught and reported as a false return
        // instead of propagating.
        try
        {
            PlayerPrefs.SetString(key, stringBuilder.ToString());
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Loads bool array from the user's platform that matches the key parameter.
    /// </summary>
    /// <returns>The bool array.</returns>
    /// <param name="key">Key.</param>
    public static bool[] GetBoolArray(String key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            // Convert.ToBoolean accepts only "True" or "False", ignoring case, so a key written by
            // another setter throws FormatException here.
            string[] valueArray = PlayerPrefs.GetString(key).Split('|');
            bool[] boolArray = new bool[valueArray.Length];

            for (int i = 0; i < valueArray.Length; i++)
                boolArray[i] = Convert.ToBoolean(valueArray[i]);

            return boolArray;
        }
        else
            return new bool[0];
    }

    /// <summary>
    /// Loads bool array from the user's platform that matches the key parameter. If the key is not found, returns an array of size defaultSize filled with boolean values of defaultValue in it.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value if the key is not found.</param>
    /// <param name="defaultSize">Default size for the returned array incase key was not found.</param>
    public static bool[] GetBoolArray(String key, bool defaultValue, int defaultSize)
    {
        // When the key exists the defaults are ignored, and the stored length may differ from
        // defaultSize.
        if (PlayerPrefs.HasKey(key))
            return GetBoolArray(key);

        bool[] boolArray = new bool[defaultSize];

        for (int i = 0; i < defaultSize; i++)
            boolArray[i] = defaultValue;

        return boolArray;
    }

    /// <summary>
    /// Saves an integer array to the user's platform with the key parameter as its file name. This key can be used to retrieve the data back from the user's platform.
    /// </summary>
    /// <returns><c>true</c>, if int array was set, <c>false</c> otherwise.</returns>
    /// <param name="key">Key.</param>
    /// <param name="intArray">Int array.</param>
    public static bool SetIntArray(String key, params int[] intArray)
    {
        if (intArray.Length == 0)
            return false;

        StringBuilder stringBuilder = new StringBuilder();

        // Same "a|b|c" layout as the bool array, with no trailing separator.
        for (int i = 0; i < intArray.Length - 1; i++)
            stringBuilder.Append(intArray[i]).Append("|");

        stringBuilder.Append(intArray[intArray.Length - 1]);

        try
        {
            PlayerPrefs.SetString(key, stringBuilder.ToString());
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Loads int array from the user's platform that matches the key parameter.
    /// </summary>
    /// <param name="key">Key.</param>
    public static int[] GetIntArray(String key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string[] valueArray = PlayerPrefs.GetString(key).Split('|');
            int[] intArray = new int[valueArray.Length];

            for (int i = 0; i < valueArray.Length; i++)
                intArray[i] = Convert.ToInt32(valueArray[i]);

            return intArray;
        }
        else
            return new int[0];
    }

    /// <summary>
    /// Loads int array from the user's platform that matches the key parameter. If the key is not found, returns an array of size defaultSize filled with int values of defaultValue in it.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value if the key is not found.</param>
    /// <param name="defaultSize">Default size for the returned array incase key was not found.</param>
    public static int[] GetIntArray(String key, int defaultValue, int defaultSize)
    {
        // Defaults apply only when the key is absent.
        if (PlayerPrefs.HasKey(key))
            return GetIntArray(key);

        int[] intArray = new int[defaultSize];

        for (int i = 0; i < defaultSize; i++)
            intArray[i] = defaultValue;

        return intArray;
    }

    /// <summary>
    /// Saves a float array to the user's platform with the key parameter as its file name. This key can be used to retrieve the data back from the user's platform.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="floatArray">Float array.</param>
    public static bool SetFloatArray(String key, params float[] floatArray)
    {
        if (floatArray.Length == 0)
            return false;

        StringBuilder stringBuilder = new StringBuilder();

        // Append(float) and Convert.ToSingle both use the current culture, so text such as "1,5|2"
        // follows the device's decimal separator when it is written and when it is parsed.
        for (int i = 0; i < floatArray.Length - 1; i++)
            stringBuilder.Append(floatArray[i]).Append("|");

        stringBuilder.Append(floatArray[floatArray.Length - 1]);

        try
        {
            PlayerPrefs.SetString(key, stringBuilder.ToString());
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Loads float array from the user's platform that matches the key parameter.
    /// </summary>
    /// <returns>The float array.</returns>
    /// <param name="key">Key.</param>
    public static float[] GetFloatArray(String key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string[] valueArray = PlayerPrefs.GetString(key).Split('|');
            float[] floatArray = new float[valueArray.Length];

            for (int i = 0; i < valueArray.Length; i++)
                floatArray[i] = Convert.ToSingle(valueArray[i]);

            return floatArray;
        }
        else
            return new float[0];
    }

    /// <summary>
    /// Loads float array from the user's platform that matches the key parameter. If the key is not found, returns an array of size defaultSize filled with float values of defaultValue in it.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value if the key is not found.</param>
    /// <param name="defaultSize">Default size for the returned array incase key was not found.</param>
    public static float[] GetFloatArray(String key, float defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
            return GetFloatArray(key);

        float[] floatArray = new float[defaultSize];

        for (int i = 0; i < defaultSize; i++)
            floatArray[i] = defaultValue;

        return floatArray;
    }

    /// <summary>
    /// Saves a string array to the user's platform with the key parameter as its file name. This key can be used to retrieve the data back from the user's platform.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="stringArray">String array.</param>
    public static bool SetStringArray(String key, char separator, params String[] stringArray)
    {
        if (stringArray.Length == 0)
            return false;

        try
        {
            // Elements are joined without escaping, so an element containing the separator reads
            // back as several elements; "a|b" and "c" joined with '|' come back as three strings.
            PlayerPrefs.SetString(key, String.Join(separator.ToString(), stringArray));
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Saves a string array to the user's platform with the key parameter as its file name. This key can be used to retrieve the data back from the user's platform.
    /// The default \n(newline) seperator is used to join the strings.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="stringArray">String array.</param>
    public static bool SetStringArray(String key, params String[] stringArray)
    {
        // Joins with '\n', so the data must be read with a newline overload or with '\n' passed
        // explicitly.
        if (!SetStringArray(key, '\n', stringArray))
            return false;

        return true;
    }

    /// <summary>
    ///  Loads string array from the user's platform that matches the key parameter. 
    /// </summary>
    /// <returns>The string array.</returns>
    /// <param name="key">Key.</param>
    public static String[] GetStringArray(String key, char separator)
    {
        // The separator must match the one used when saving, or the whole value may come back as
        // one element.
        if (PlayerPrefs.HasKey(key))
            return PlayerPrefs.GetString(key).Split(separator);

        return new String[0];
    }

    /// <summary>
    /// Loads string array from the user's platform that matches the key parameter.
    /// The default \n(newline) seperator is used to split the strings.
    /// </summary>
    /// <returns>The string array.</returns>
    /// <param name="key">Key.</param>
    public static String[] GetStringArray(String key)
    {
        if (PlayerPrefs.HasKey(key))
            return PlayerPrefs.GetString(key).Split('\n');

        return new String[0];
    }

    /// <summary>
    /// Loads string array from the user's platform that matches the key parameter. If the key is not found, returns an array of size defaultSize filled with string values of defaultValue in it.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value if the key is not found.</param>
    /// <param name="defaultSize">Default size for the returned array incase key was not found.</param>
    public static String[] GetStringArray(String key, char separator, String defaultValue, int defaultSize)
    {
        // Defaults apply only when the key is absent; a stored value is split whatever its length.
        if (PlayerPrefs.HasKey(key))
            return PlayerPrefs.GetString(key).Split(separator);

        String[] stringArray = new String[defaultSize];

        for (int i = 0; i < defaultSize; i++)
            stringArray[i] = defaultValue;

        return stringArray;
    }

    /// <summary>
    /// Loads string array from the user's platform that matches the key parameter.
    /// The default \n(newline) seperator is used to split the strings.
    /// If the key is not found, returns an array of size defaultSize filled with string values of defaultValue in it.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value if the key is not found.</param>
    /// <param name="defaultSize">Default size for the returned array incase key was not found.</param>
    public static String[] GetStringArray(String key, String defaultValue, int defaultSize)
    {
        return GetStringArray(key, '\n', defaultValue, defaultSize);
    }
}
