/*
 * Queue target for a trigger: None is 0 and File is 2, so no member has the value 1.
 */
namespace TabletDirector.Models.DatabaseModels
{
    public  enum HostTriggerQueueWriteTo
    {
        None = 0,
        File = 2
    }
}
