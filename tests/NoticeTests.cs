/*
 * Checks how recordset events reach handlers: each of the four events calls only its own handlers
 * with the values sent, and removing a handler drops one registration while the others keep
 * firing.
 */
namespace ZendeZo.Tests
{
    using System.Collections.Generic;
    using Fenritor;
    using Xunit;

    /// <summary>
    /// The rules of the notice plumbing: the provider's sinks on the recordset's connection point.
    /// </summary>
    public class NoticeTests : PeopleFolder
    {
        [Fact]
        public void EachHandlerGetsOnlyItsOwnNoticeWithTheArgumentsSent()
        {
            FenritorRecordset recordset = OpenPeople();
            List<string> log = new List<string>();
            recordset.ChangeRecord += number => log.Add("record " + number);
            recordset.ChangeFieldValue += (number, field, value) => log.Add("field " + number + " " + field + " " + value);
            recordset.PrintRecords += quantity => log.Add("print " + quantity);
            recordset.PrinterSetup += parent => log.Add("setup " + parent);

            recordset.MoveNext();
            Recordset user = (Recordset)recordset;
            // MoveNext from the opening position went to record 1, so the edit of field 1 is
            // reported for record 1.
            user.EditField(1, "28");
            user.PressPrint(3);
            user.PressPrinterSetup(7);
            Assert.Equal(new[] { "record 1", "field 1 1 28", "print 3", "setup 7" }, log);
        }

        [Fact]
        public void RemovingAHandlerLeavesTheOthers()
        {
            FenritorRecordset recordset = OpenPeople();
            List<string> log = new List<string>();
            INotifyRecordsetEvent_ChangeRecordEventHandler first = number => log.Add("first");
            INotifyRecordsetEvent_ChangeRecordEventHandler second = number => log.Add("second");
            // Removing a handler that was never added changes nothing that follows.
            recordset.ChangeRecord -= first;
            recordset.ChangeRecord += first;
            recordset.ChangeRecord += second;
            recordset.ChangeRecord += first;

            // One of the two first registrations goes; the next notice reaches second, then the
            // remaining first.
            recordset.ChangeRecord -= first;
            recordset.MoveNext();
            Assert.Equal(new[] { "second", "first" }, log);

            log.Clear();
            recordset.ChangeRecord -= second;
            // A new lambda is a different delegate, so this removes nothing and first still fires.
            recordset.ChangeRecord -= number => log.Add("never added");
            recordset.MoveNext();
            Assert.Equal(new[] { "first" }, log);
        }
    }
}
