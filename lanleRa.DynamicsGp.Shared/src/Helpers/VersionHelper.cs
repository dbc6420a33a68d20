using System.Linq;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Contains methods to help with version validation
/// </summary>
internal static class VersionHelper
{
    /// <summary>
    /// Determines if a version is after a compared version
    /// e.g., 19.3 is greater than 18.4, etc.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static bool GreaterThan(string left, string right)
    {
        // A null left counts as newer than any right.
        if (left == null) return true;
        var leftParts = left.Split('.').Select(part => int.Parse(part)).ToList();
        var rightParts = right.Split('.').Select(part => int.Parse(part)).ToList();
        for (var i = 0; i < 3; i++)
        {
            var leftPart = i < leftParts.Count ? leftParts[i] : 0;
            var rightPart = i < rightParts.Count ? rightParts[i] : 0;
            if (leftPart < rightPart)
                return false;
            else if (leftPart > rightPart)
                return true;
        }
        // Equal versions are not greater.
        return false;
    }
}
