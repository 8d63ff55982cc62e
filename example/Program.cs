/*
 * Builds one request and its answer by hand. The answer takes the request's correlation, tenant
 * and device ids, so both messages describe the same action on one device. Each message goes
 * through Newtonsoft.Json twice: first compactly, so it can be read back into its own type, and
 * then indented for printing. What prints is therefore the copy read back, not the object that was
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Action;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Overrides;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Policy;
using Newtonsoft.Json;

// Composes an override that triggers an app install, and the result that answers it;
// writes each as JSON, reads it back and prints it.
var source = new Source { Type = "Trigger", SourceInfo = new SourceInfo { Identifier = Guid.NewGuid().ToString(), Name = "Onboarding" } };
// This single policy object is placed on both the override model and the action entity, so both
// messages carry the same policy values.
var policy = new ResourcePolicy { IsRequired = true, RetryCount = 2, TimeOutInSeconds = 300 };
var model = new OverrideModel
{
    ResourceUuid = Guid.NewGuid(), ResourceType = ResourceType.APPS, Source = source, Policy = policy,
    ActionType = "INSTALL", Status = OverrideStatus.PENDING, CreatedTime = DateTime.UtcNow, Target = "device"
};
var request = new OverrideCreationMessage
{
    CorrelationId = Guid.NewGuid(), Id = Guid.NewGuid(), TenantUuid = Guid.NewGuid(), DeviceUuid = Guid.NewGuid(),
    Timestamp = DateTimeOffset.Now, Overrides = new List<OverrideModel> { model }
};

// The entity does not hold the override model itself; it copies the resource id, type, action and
// target out of it.
var entity = new ActionEntity { ResourceUuid = model.ResourceUuid, Type = model.ResourceType, Action = model.ActionType, Policy = policy, Target = model.Target };
entity.Sources.Add(source);
entity.Properties["installed_version"] = "1.0";
var result = new ResourceActionResultMessage
{
    CorrelationId = request.CorrelationId, Id = Guid.NewGuid(), TenantUuid = request.TenantUuid, DeviceUuid = request.DeviceUuid,
    Timestamp = DateTimeOffset.Now, ResourceUuid = model.ResourceUuid, ActionEntity = entity, ActionStatus = ActionStatus.SUCCESS
};

var readRequest = JsonConvert.DeserializeObject<OverrideCreationMessage>(JsonConvert.SerializeObject(request));
Console.WriteLine("Override creation message:");
Console.WriteLine(JsonConvert.SerializeObject(readRequest, Formatting.Indented));
// First() throws if Overrides comes back empty. Here it holds the one model added to the request.
Console.WriteLine($"Read back {readRequest.Overrides.Count} override(s), first action {readRequest.Overrides.First().ActionType}");

// Only fields that survive writing and reading show up in the indented output below.
var readResult = JsonConvert.DeserializeObject<ResourceActionResultMessage>(JsonConvert.SerializeObject(result));
Console.WriteLine("Resource action result message:");
Console.WriteLine(JsonConvert.SerializeObject(readResult, Formatting.Indented));
Console.WriteLine($"Read back result {readResult.ActionStatus} for resource {readResult.ResourceUuid}");
