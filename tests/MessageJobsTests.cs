/*
 * Checks that message contracts come through a Newtonsoft.Json write and read unchanged. Each test
 * builds a message and passes it through RoundTrip. That helper also asserts that writing the
 * read-back copy again gives exactly the same JSON. Each test then checks particular fields: a
 * nullable status, an optional entity and reason, header ids with their time offset, and policy
 * wire names with a default backoff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Action;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Enums;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Overrides;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Policy;
using EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Sync;
using EvteTo.UEM.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvteTo.UEM.DesiredStateManagement.Messaging.Contracts.Tests
{
    public class MessageJobsTests
    {
        // Writes the message as JSON, reads it back, and checks that writing it again gives the same JSON.
        private static T RoundTrip<T>(object message)
        {
            var json = JsonConvert.SerializeObject(message);
            var back = JsonConvert.DeserializeObject<T>(json);
            // The check compares strings, not objects. A field dropped or changed while reading,
            // or members written in a different order, fails here before any test-specific assert
            // runs.
            Assert.Equal(json, JsonConvert.SerializeObject(back));
            return back;
        }

        private static Source NewSource(string type, string name) =>
            new Source { Type = type, SourceInfo = new SourceInfo { Identifier = Guid.NewGuid().ToString(), Name = name } };

        [Fact]
        public void OverrideCreationMessage_ComesBackWhole_KeepingUnsetStatusApartFromUnknown()
        {
            // The first override fills every field, while the second sets only id, type and
            // action. Reading back must handle both fully set and sparse entries in one list.
            var message = new OverrideCreationMessage
            {
                CorrelationId = Guid.NewGuid(),
                SkipEntitlementsCheck = true,
                Overrides = new List<OverrideModel>
                {
                    new OverrideModel
                    {
                        ResourceUuid = Guid.NewGuid(), ResourceType = ResourceType.APPS, Source = NewSource("Trigger", "app"),
                        Policy = new ResourcePolicy { IsRequired = true, RetryCount = 2 }, ActionType = "INSTALL",
                        Status = OverrideStatus.UNKNOWN, OverrideType = OverrideType.ONETIME_PERSISTABLE, Version = "1.2",
                        CreatedTime = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc), Target = "device",
                        MetaData = new Dictionary<string, string> { ["reason"] = "user" }
                    },
                    new OverrideModel { ResourceUuid = Guid.NewGuid(), ResourceType = ResourceType.WORKFLOWS, ActionType = "RECALL" }
                }
            };

            var back = RoundTrip<OverrideCreationMessage>(message);

            Assert.True(back.SkipEntitlementsCheck);
            var overrides = back.Overrides.ToList();
            Assert.Equal(2, overrides.Count);
            Assert.Equal(OverrideStatus.UNKNOWN, overrides[0].Status);
            // The second override never set Status, so it must read back as null and not be filled
            // with UNKNOWN. The assert just above shows that an explicit UNKNOWN survives as
            // itself.
            Assert.Null(overrides[1].Status);
        }

        [Fact]
        public void ResourceActionResultMessage_ComesBackWhole_AndStaysReadableWithoutEntityOrReason()
        {
            // Two sources are added so that the read-back list can be checked for order, not just
            // for count.
            var entity = new ActionEntity { ResourceUuid = Guid.NewGuid(), Type = ResourceType.SCRIPTS, Action = "RUN", Policy = new ResourcePolicy() };
            entity.Sources.Add(NewSource("Trigger", "first"));
            entity.Sources.Add(NewSource("Policy", "second"));
            entity.Properties["exit_code"] = "1";
            var message = new ResourceActionResultMessage
            {
                ResourceUuid = entity.ResourceUuid, ActionEntity = entity, ActionStatus = ActionStatus.FAILED,
                Reason = new Reason { ErrorMessage = "timed out", MetaData = "attempt 3" }
            };

            var back = RoundTrip<ResourceActionResultMessage>(message);

            Assert.Equal(new[] { "first", "second" }, back.ActionEntity.Sources.Select(s => s.SourceInfo.Name));
            Assert.Equal("1", back.ActionEntity.Properties["exit_code"]);

            // This message leaves ActionEntity and Reason unset. It must still rewrite to
            // identical JSON, and both fields must read back as null rather than as empty objects.
            var bare = RoundTrip<ResourceActionResultMessage>(
                new ResourceActionResultMessage { ResourceUuid = entity.ResourceUuid, ActionStatus = ActionStatus.SUCCESS });

            Assert.Equal(entity.ResourceUuid, bare.ResourceUuid);
            Assert.Equal(ActionStatus.SUCCESS, bare.ActionStatus);
            Assert.Null(bare.ActionEntity);
            Assert.Null(bare.Reason);
        }

        [Fact]
        public void SyncRequestMessage_HandedOnAsIMessage_ComesBackWithAllHeaders()
        {
            var sent = new SyncRequestMessage
            {
                CorrelationId = Guid.NewGuid(), Id = Guid.NewGuid(), TenantUuid = Guid.NewGuid(), UserUuid = Guid.NewGuid(),
                DeviceUuid = Guid.NewGuid(), Timestamp = new DateTimeOffset(2026, 12, 13, 9, 30, 0, TimeSpan.FromHours(2))
            };
            // The assignment only compiles because the message type implements IMessage. RoundTrip
            // still writes the full sync message because it works from the runtime type.
            IMessage message = sent;

            var back = RoundTrip<SyncRequestMessage>(message);

            Assert.Equal(sent.CorrelationId, back.CorrelationId);
            Assert.Equal(sent.Id, back.Id);
            Assert.Equal(sent.TenantUuid, back.TenantUuid);
            Assert.Equal(sent.UserUuid, back.UserUuid);
            Assert.Equal(sent.DeviceUuid, back.DeviceUuid);
            Assert.Equal(sent.Timestamp, back.Timestamp);
            // DateTimeOffset equality compares instants only. This separate check is what proves
            // that the +2 hour offset itself came through.
            Assert.Equal(TimeSpan.FromHours(2), back.Timestamp.Offset);
        }

        [Fact]
        public void ResourcePolicy_UsesWireNames_AndReadsMissingBackoffAsOne()
        {
            // The properties are listed in the order they were written. The assert therefore
            // checks both the wire names and their order, including retry_backoff, which was never
            // set.
            var json = JObject.FromObject(new ResourcePolicy { IsRequired = true, IsEVM = true, RetryCount = 3, TimeOutInSeconds = 60 });

            Assert.Equal(new[] { "is_required", "is_evm", "retry_count", "timeout", "retry_backoff" },
                json.Properties().Select(p => p.Name));

            // This JSON leaves out is_evm and retry_backoff. Reading it must give a backoff of 1,
            // not the type's default value.
            var read = JsonConvert.DeserializeObject<ResourcePolicy>("{\"is_required\":true,\"retry_count\":3,\"timeout\":60}");

            Assert.Equal(1, read.RetryBackoffRate);
            Assert.Equal(3, read.RetryCount);
        }
    }
}
