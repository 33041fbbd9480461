namespace Utility.Model
{
    /// <summary>
    /// Common base of the geo and time fence models.
    /// </summary>
    public class BaseFenceModel
    {
    }
}
