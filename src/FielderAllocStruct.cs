/// <summary>
/// Wraps an int array in a serializable value type; ToString joins the array with commas, or leaves
/// it empty when the array is null.
/// </summary>
[System.Serializable]
public struct FielderAllocStruct
{
    public int[] fielderData;

    public FielderAllocStruct(int[] fielderData)
    {
        this.fielderData = fielderData;
    }

    public override string ToString()
    {
        return string.Format("[FielderAllocStruct: fielderData={0}]", fielderData == null ? null : string.Join(", ", fielderData));
    }
}
