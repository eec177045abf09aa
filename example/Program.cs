/*
 * Runs against the database that TORNEREN_DB names, or the default file. It adds two radios, lists
 * and finds them, changes one, and then deletes both. The final count also includes any rows that
 * were stored before the run.
 */
using System;
using System.Collections.Generic;
using TorneRen.BLL;
using TorneRen.Models;

namespace TorneRen.Example
{
    /// <summary>
    /// Does each job of RadioManager once and prints what comes back
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Id 0 is passed in, and later calls use the Id of the returned radio.
            Radio music = RadioManager.AddRadio(new Radio(0, "Music", 1, "music.m3u", 0, DateTime.Now, 0, "music"));
            Radio news = RadioManager.AddRadio(new Radio(0, "News", 2, "news.m3u", 0, DateTime.Now, 0, "news"));
            Print("Added", new Radio[] { music, news });
            Print("All", RadioManager.GetAllRadios());
            Print("Found by Id " + news.Id, new Radio[] { RadioManager.GetRadioById(news.Id) });
            // -1 shows the lookup of an Id with no row; the result is only tested for null rather
            // than printed.
            Console.WriteLine("Found by Id -1: " + (RadioManager.GetRadioById(-1) == null ? "null" : "a radio"));
            // Only Hits changes, so the Modified line should show 42.
            music.Hits = 42;
            RadioManager.ModifyRadio(music);
            Print("Modified", new Radio[] { RadioManager.GetRadioById(music.Id) });
            RadioManager.DeleteRadio(music);
            RadioManager.DeleteRadioById(news.Id);
            Print("All after deleting both", RadioManager.GetAllRadios());
        }

        /// <summary>
        /// Takes IList, so both the arrays and GetAllRadios' result fit.
        /// </summary>
        private static void Print(string title, IList<Radio> radios)
        {
            Console.WriteLine(title + ": " + radios.Count);
            foreach (Radio radio in radios)
            {
                Console.WriteLine("  Id " + radio.Id + ", " + radio.Name + ", hits " + radio.Hits);
            }
        }
    }
}
