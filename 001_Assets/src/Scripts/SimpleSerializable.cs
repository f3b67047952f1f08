using System;
using System.Text;

/// <summary>
/// Subclasses supply fields as strings, which are joined and split on newlines.
/// </summary>
public abstract class SimpleSerializable {
	static protected char separator = '\n';

	public string Serialize()
	{
		StringBuilder builder = new StringBuilder();
		string[] allData = GetAllDataInStrings();
		int allDataLength = allData.Length;
		for (int i = 0; i < allDataLength; ++i) {
			builder.Append(allData[i]);
			// There is no trailing separator, so fields a, b and c give "a\nb\nc".
			if (i != allDataLength - 1) {
				builder.Append(separator);
			}
		}
		return builder.ToString();
	}

	public bool TryDeserialize(string str)
	{
		try {
			if (str == string.Empty) {
				return false;
			}
			string[] allData = str.Split(separator);
			// The expected count comes from this instance, so a newline inside any value adds a
			// piece and fails here.
			if (GetAllDataInStrings().Length != allData.Length) {
				return false;
			}
			return ParseDataStrings(allData);
		} catch (Exception e) {
			// Parse exceptions are logged and reported as false.
			GAMessageManager.LogError("SimpleSerializable exception: " + e);
			return false;
		}
	}

	protected abstract string[] GetAllDataInStrings();

	protected abstract bool ParseDataStrings(string[] data);
}
