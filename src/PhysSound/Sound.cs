/*
 * Sums values with a count per key index for averaging, and keeps a fixed table of three type
 * names that is looked up by index with range checks.
 */
namespace PhysSound
{
    public class PhysSoundComposition
    {
        public PhysSoundComposition(int key)
        {
            KeyIndex = key;
        }

        public int KeyIndex;
        public float Value;
        public int Count;

        public void Reset()
        {
            Value = 0;
            Count = 0;
        }
        public void Add(float val)
        {
            Value += val;
            Count ++;
        }
        public float GetAverage()
        {
            // This is float division, so after construction or Reset with no Add it returns NaN (0
            // divided by 0).
            return Value / Count;
        }
    }

    public class PhysSoundTypeList
    {
        public static string[] PhysSoundTypes = new string[] { "Hard", "Soft", "Other" };

        public static string GetKey(int index)
        {
            // An index that is negative or at least 3 returns an empty string instead of throwing;
            // HasKey uses the same bounds.
            if(index >= PhysSoundTypes.Length || index < 0)
                return string.Empty;
            return PhysSoundTypes[index];
        }
        public static bool HasKey(int index)
        {
            return !(index < 0) && index < PhysSoundTypes.Length;
        }
    }
}
