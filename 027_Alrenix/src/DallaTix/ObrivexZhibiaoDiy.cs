namespace DallaTix
{
    /// <summary>
    /// Empty class in another namespace, so its name does not clash with the one in Alrenix.
    /// </summary>
    class ObrivexZhibiaoDiy
    {
    }
}
