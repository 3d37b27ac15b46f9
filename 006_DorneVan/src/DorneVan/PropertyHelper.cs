/*
 * Returns the second underscore-separated part of a name for a group, the third otherwise;
 * MD_Parcel_FIPS gives Parcel or FIPS.
 */
namespace DorneVan
{
    public class PropertyHelper {
        
        public static string GetNameFromString(string name, bool isGroupName) {
            if (string.IsNullOrEmpty(name)) {
                return string.Empty;
            }

            string[] names = name.Split('_');
            if (isGroupName) {
                return names[1];
            } 
            return names[2];
        }
    }
}
