/*
 * Each test gets its own instance, and the constructor points TORNEREN_DB at a new GUID-named
 * file, so every test starts with an empty Radio table. Add stores radios with fixed non-default
 * fields. AssertStored reads a radio back by Id and compares all eight fields. Names gives the
 * stored names in GetAllRadios order, so the expected arrays also check that order.
 */
using System;
using System.Linq;
using TorneRen.BLL;
using TorneRen.Models;
using Xunit;

namespace TorneRen.Tests
{
    /// <summary>
    /// Runs the jobs through RadioManager, each test on a fresh database file set through TORNEREN_DB
    /// </summary>
    public class RadioManagerTests
    {
        public RadioManagerTests()
        {
            // A relative Data Source, so the file is created in the working directory.
            Environment.SetEnvironmentVariable("TORNEREN_DB", "Data Source=" + Guid.NewGuid() + ".db");
        }

        private static Radio Add(string name)
        {
            // Every field is non-default, so a field that is dropped or swapped shows up in
            // AssertStored.
            return RadioManager.AddRadio(new Radio(0, name, 2, name + ".m3u", 7, new DateTime(2026, 5, 4, 3, 2, 1), 1, "music"));
        }

        private static void AssertStored(Radio expected)
        {
            Radio stored = RadioManager.GetRadioById(expected.Id);
            // Comparing two object arrays checks all eight fields in one assertion. The Date must
            // come back equal after being stored as TEXT.
            Assert.Equal(new object[] { expected.Id, expected.Name, expected.Radiotype, expected.Path, expected.Hits, expected.Date, expected.Error, expected.Leibie },
                new object[] { stored.Id, stored.Name, stored.Radiotype, stored.Path, stored.Hits, stored.Date, stored.Error, stored.Leibie });
        }

        private static string[] Names()
        {
            return RadioManager.GetAllRadios().Select(r => r.Name).ToArray();
        }

        [Fact]
        public void AddRadioReturnsItWithANewId()
        {
            Radio first = Add("One");
            Assert.True(first.Id > 0);
            Assert.NotEqual(first.Id, Add("Two").Id);
        }

        [Fact]
        public void GetAllRadiosListsEveryRadio()
        {
            Add("One");
            Add("Two");
            Assert.Equal(new[] { "One", "Two" }, Names());
        }

        [Fact]
        public void GetRadioByIdFindsAllItsFieldsOrNull()
        {
            Add("One");
            Radio radio = Add("Two");
            AssertStored(radio);
            // Two was added last, so its Id plus one has no row.
            Assert.Null(RadioManager.GetRadioById(radio.Id + 1));
        }

        [Fact]
        public void ModifyRadioStoresAllItsFields()
        {
            // Reuses One's Id with every field changed; Two is added afterwards to show that the
            // update touches only that row.
            Radio changed = new Radio(Add("One").Id, "Three", 5, "three.m3u", 9, new DateTime(2027, 1, 2), 3, "news");
            Add("Two");
            RadioManager.ModifyRadio(changed);
            AssertStored(changed);
            // Three stays first because the update keeps One's Id.
            Assert.Equal(new[] { "Three", "Two" }, Names());
        }

        [Fact]
        public void DeleteRadioByRadioAndByIdRemovesOnlyThatRadio()
        {
            Radio first = Add("One");
            Radio second = Add("Two");
            Add("Three");
            RadioManager.DeleteRadio(first);
            RadioManager.DeleteRadioById(second.Id);
            // An Id with no row is expected to pass without an exception.
            RadioManager.DeleteRadioById(second.Id + 5);
            Assert.Equal(new[] { "Three" }, Names());
        }

        [Fact]
        public void NullStringsAreStoredAsNull()
        {
            // All three strings are null and the date is DateTime.MinValue, so the nulls and the
            // smallest date both round-trip.
            AssertStored(RadioManager.AddRadio(new Radio(0, null, 1, null, 0, DateTime.MinValue, 0, null)));
        }
    }
}
