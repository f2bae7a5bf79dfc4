namespace TabletDirector.Models.DatabaseModels
{
    /// <summary>
    /// Values below 100 are the HTTP push triggers and values from 100 up are the file pull
    /// triggers. Each member's number is its stored value, so new members must be appended within
    /// their block and existing ones must never be reordered.
    /// </summary>
    public enum HostTriggerType
    {
        // http POST
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiOrder"/>
        /// </summary>
        OrderComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiPick"/>
        /// </summary>
        PickComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiVerify"/>
        /// </summary>
        VerifyComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiPut"/>
        /// </summary>
        PutComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiPull"/>
        /// </summary>
        PullComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiMove"/>
        /// </summary>
        MoveComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiPoStatus"/>
        /// </summary>
        PoRecieve,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiPoStatus"/>
        /// </summary>
        PoPutaway,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiCycleCountStatus"/>
        /// </summary>
        CycleCountComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiOrderPack"/>
        /// </summary>
        PackingOrderComplete,
        /// <summary>
        /// TriggerValue = JSON Representation of <see cref="TabletDirector.Models.PushApiModels.ApiOrderPackBox"/>
        /// </summary>
        PackingBoxAdded,
        /// <summary>
        /// TriggerValue = JSON representation of <see cref="TabletDirector.Models.PushApiModels.ApiOrderPackBox"/>
        /// </summary>
        PackingBoxComplete,
        /// <summary>
        /// TriggerValue = JSON representation of <see cref="TabletDirector.Models.PushApiModels.ApiOrderLabels"/>
        /// </summary>
        PrintOrderDetailLabels,


        // File Push
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportUser"/>
        /// </summary>
        PullUser = 100,
        /// <summary>
        /// TriggerValue Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportItemMaster"/>
        /// </summary>
        PullItem,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportOrderHeader"/>
        /// </summary>
        PullOrder,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportOrderAllocationStatus"/>
        /// </summary>
        AllocationStatus,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportStagedCarton"/>
        /// </summary>
        StagedItem,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportBatch"/>
        /// </summary>
        BatchComplete,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportPoHeader"/>
        /// </summary>
        PoComplete,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.PushApiModels.WeightCalculated"/>
        /// </summary>
        WeightCalculated,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.PrintJob"/>
        /// </summary>
        ReprintMessage,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportOrderLock"/>
        /// </summary>
        OrderLock,
        /// <summary>
        /// TriggerValue = Pull Result of <see cref="TabletDirector.Models.ImportModels.ExportBatchComplete"/>
        /// </summary>
        PackOneComplete,

    }
}
