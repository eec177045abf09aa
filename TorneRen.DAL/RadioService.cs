/*
 * Each public call opens its own connection through Open, which also creates the Radio table if it
 * is missing, so no setup call has to come first. Writes go through Execute, which runs one
 * command and returns its first scalar value. Reads go through Read, which maps each row into a
 * Radio by column position. Command binds @Id on every command, including commands whose SQL has
 * no @Id. Every connection is disposed before the public call returns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using TorneRen.Models;

namespace TorneRen.DAL
{
    /// <summary>
    /// Keeps radios in the SQLite table Radio; the connection string is TORNEREN_DB, else Data Source=TorneRen.db
    /// </summary>
    public static class RadioService
    {
        /// <summary>
        /// Stores a radio and gives it the Id that SQLite numbered
        /// </summary>
        public static Radio AddRadio(Radio radio)
        {
            // NULL for Id lets SQLite number the row, since Id is INTEGER PRIMARY KEY.
            // ExecuteScalar returns the SELECT's last_insert_rowid, which is a 64-bit integer, so
            // it is converted to int. The positional VALUES list must follow the column order in
            // Open's CREATE TABLE.
            radio.Id = Convert.ToInt32(Execute("INSERT INTO Radio VALUES (NULL, @Name, @Radiotype, @Path, @Hits, @Date, @Error, @Leibie); SELECT last_insert_rowid()", 0, radio));
            return radio;
        }

        public static void DeleteRadio(Radio radio)
        {
            // Only the Id is used; the other fields need not match the stored row.
            DeleteRadioById(radio.Id);
        }

        public static void DeleteRadioById(int id)
        {
            // No radio is passed, so only @Id is bound; an Id with no row deletes nothing and
            // raises no error.
            Execute("DELETE FROM Radio WHERE Id = @Id", id, null);
        }

        public static void ModifyRadio(Radio radio)
        {
            // An Id with no row updates nothing, and nothing here reports that.
            Execute("UPDATE Radio SET Name = @Name, Radiotype = @Radiotype, Path = @Path, Hits = @Hits, Date = @Date, Error = @Error, Leibie = @Leibie WHERE Id = @Id", radio.Id, radio);
        }

        public static IList<Radio> GetAllRadios()
        {
            // An empty table gives an empty list, not null.
            return Read("SELECT * FROM Radio ORDER BY Id", 0);
        }

        /// <summary>
        /// Gives null when no radio has the Id
        /// </summary>
        public static Radio GetRadioById(int id)
        {
            IList<Radio> radios = Read("SELECT * FROM Radio WHERE Id = @Id", id);
            // Id is the primary key, so at most one row comes back.
            return radios.Count == 0 ? null : radios[0];
        }

        private static SqliteConnection Open()
        {
            // The variable is read on every call, so changing it between calls switches the
            // database file.
            SqliteConnection connection = new SqliteConnection(Environment.GetEnvironmentVariable("TORNEREN_DB") ?? "Data Source=TorneRen.db");
            connection.Open();
            // This runs on every open, and its column order is what the INSERT and Read's column
            // indexes rely on.
            Command(connection, "CREATE TABLE IF NOT EXISTS Radio (Id INTEGER PRIMARY KEY, Name TEXT, Radiotype INTEGER, Path TEXT, Hits INTEGER, Date TEXT, Error INTEGER, Leibie TEXT)", 0, null).ExecuteNonQuery();
            return connection;
        }

        /// <summary>
        /// Makes a command with the Id and the radio's fields, if one is given, as parameters; a null string goes in as NULL
        /// </summary>
        private static SqliteCommand Command(SqliteConnection connection, string sql, int id, Radio radio)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@Id", id);
            if (radio != null)
            {
                command.Parameters.AddWithValue("@Name", (object)radio.Name ?? DBNull.Value);
                command.Parameters.AddWithValue("@Radiotype", radio.Radiotype);
                command.Parameters.AddWithValue("@Path", (object)radio.Path ?? DBNull.Value);
                command.Parameters.AddWithValue("@Hits", radio.Hits);
                command.Parameters.AddWithValue("@Date", radio.Date);
                command.Parameters.AddWithValue("@Error", radio.Error);
                command.Parameters.AddWithValue("@Leibie", (object)radio.Leibie ?? DBNull.Value);
            }
            return command;
        }

        private static object Execute(string sql, int id, Radio radio)
        {
            using (SqliteConnection connection = Open())
            {
                // For DELETE and UPDATE no row is returned, so ExecuteScalar gives null, which
                // those callers drop.
                return Command(connection, sql, id, radio).ExecuteScalar();
            }
        }

        private static IList<Radio> Read(string sql, int id)
        {
            List<Radio> radios = new List<Radio>();
            using (SqliteConnection connection = Open())
            using (SqliteDataReader reader = Command(connection, sql, id, null).ExecuteReader())
            {
                while (reader.Read())
                {
                    // Indexes 0 to 7 follow the CREATE TABLE order behind SELECT *. Only the text
                    // columns go through Text; a NULL in an integer or date column would make its
                    // getter throw.
                    radios.Add(new Radio(reader.GetInt32(0), Text(reader, 1), reader.GetInt32(2), Text(reader, 3), reader.GetInt32(4), reader.GetDateTime(5), reader.GetInt32(6), Text(reader, 7)));
                }
            }
            return radios;
        }

        private static string Text(SqliteDataReader reader, int column)
        {
            // Mapping NULL back to null lets a null name, path or Leibie round-trip.
            return reader.IsDBNull(column) ? null : reader.GetString(column);
        }
    }
}
