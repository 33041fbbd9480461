/*
 * Wraps the array of TimeFenceRow entries that make up a fence selection.
 */
namespace Utility.Model
{
    public class SelectFenceModel
    {
        public TimeFenceRow[] TimeFenceRows { get; set; }
    }
}
