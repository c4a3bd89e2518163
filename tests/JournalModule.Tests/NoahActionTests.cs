/*
 * Checks two NoahAction behaviours: how ManufacturerId is decoded from PrivateData, and which
 * property names PropertyChanged reports, in order, for setters and blob notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Privevex.Noah.JournalModule.Business;
using Xunit;

namespace Privevex.Noah.JournalModule.Tests
{
    public class NoahActionTests
    {
        // Bytes 0 and 1 are the two fields' lengths; byte 2 selects where the first field starts.
        [Theory]
        [InlineData(new byte[] { 2, 3, 15, (byte)'1', (byte)'2', 0, (byte)'3', (byte)'4', (byte)'5' }, 12345)]
        [InlineData(new byte[] { 2, 3, 7, 0, (byte)'6', (byte)'7', 0, (byte)'8', (byte)'9', (byte)'0' }, 67890)]
        [InlineData(null, 0)]
        [InlineData(new byte[] { 1, 1, 15 }, 0)]
        [InlineData(new byte[] { 1, 1, 15, (byte)'A', 0, (byte)'B' }, 0)]
        [InlineData(new byte[] { 9, 9, 15, (byte)'1' }, 0)]
        public void ManufacturerIdIsDecodedFromThePrivateDataHeader(byte[] privateData, int expected)
        {
            NoahAction action = new NoahAction();
            action.PrivateData = privateData;

            Assert.Equal(expected, action.ManufacturerId);
        }

        [Fact]
        public void SettersAndBlobChangesNotifyBoundViews()
        {
            NoahAction action = new NoahAction();
            List<string> raised = new List<string>();
            PropertyChangedEventHandler handler = (sender, args) =>
            {
                Assert.Same(action, sender);
                raised.Add(args.PropertyName);
            };
            action.PropertyChanged += handler;
            ReadOnlyCollection<NoahAction> archived = new List<NoahAction>().AsReadOnly();

            action.Description = "Fitting";
            action.PrivateData = new byte[] { 1 };
            action.IsArchived = true;
            // This update raises only a CreateDate notification.
            action.UpdateNoahActionModel(7, new DateTime(2026, 12, 10), 42, "AB", new DateTime(2026, 12, 11));
            action.PublicBlobChanged(null, null);
            action.PrivateBlobChanged(null, null);
            action.ArchivedActions = archived;
            // Assigning the same collection a second time raises nothing, so ArchivedActions
            // appears once in the list.
            action.ArchivedActions = archived;

            Assert.Equal(new[] { "Description", "PrivateData", "IsArchived", "CreateDate", "PublicData", "PrivateData", "ArchivedActions" }, raised);

            // Once the handler is removed, it gets no further notifications, so the count stays at
            // 7.
            action.PropertyChanged -= handler;
            action.Description = "Removed";
            Assert.Equal(7, raised.Count);
        }
    }
}
