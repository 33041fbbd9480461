/*
 * Extends BaseFenceModel with the selected time-fence rows, held in SelectFence.
 */
namespace Utility.Model
{
    public class TimeFenceModel : BaseFenceModel
    {
        public SelectFenceModel SelectFence { get; set; }
    }
}
