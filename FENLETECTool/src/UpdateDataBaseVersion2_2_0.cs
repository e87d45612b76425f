/*
 * Each class packs one or more SQL statements into a Queries object, built in its constructor and
 * returned by a static Create that makes a throwaway instance and hands back its Queries. The
 * table classes each hold one CREATE TABLE statement, while UpdateDataBaseVersion2_2_0 holds an
 * ordered batch of ALTER, UPDATE and copy statements for existing tables. Its fillNewFaktura then
 * fills the invoice fee columns and the link-table amounts from the oplata table, so it depends on
 * that batch having added those columns first.
 */
using System;
using System.Collections.Generic;
using FENLETEC.DataBase;
using MySQLDriverCS;
using FENLETEC.Classes.DataBase;

namespace FENLETEC.Tool
{
    public sealed class CreatePowiazanieCzynnoscFakturaTable : DataBaseQueries
    {
        public CreatePowiazanieCzynnoscFakturaTable()
        {
            // The UNIQUE constraint makes id_powiazania a key, which MySQL requires of an
            // AUTO_INCREMENT column; the table has no declared primary key.
            queries = new Queries("CREATE TABLE Powiazanie_czynnosc_faktura (" +
            "id_powiazania BIGINT NOT NULL AUTO_INCREMENT, " +
                "id_czynnosci BIGINT NOT NULL, " +
                "id_faktury BIGINT NOT NULL, " +
                "wynagrodzenie_netto DOUBLE, " +
                "ilosc DOUBLE, " +
                "id_stawki INT NOT NULL, " +
                "procent_podatku DOUBLE, " +
                "tytul_oplaty TEXT NOT NULL DEFAULT '', " +
                "UNIQUE(id_powiazania))");
        }

        public static Queries Create()
        {
            return new CreatePowiazanieCzynnoscFakturaTable().Queries;
        }
    }

    public sealed class CreateListaTable : DataBaseQueries
    {
        public CreateListaTable()
        {
            queries = new Queries("CREATE TABLE lista ( id_listy INT NOT NULL AUTO_INCREMENT, nazwa_listy VARCHAR(100) NOT NULL DEFAULT '', PRIMARY KEY (`id_listy`));");
        }

        public static Queries Create()
        {
            return new CreateListaTable().Queries;
        }
    }

    public sealed class UpdateDataBaseVersion2_2_0 : DataBaseQueries
    {
        public UpdateDataBaseVersion2_2_0()
        {
            // ALTER IGNORE lets the ADD UNIQUE on Klient proceed by dropping rows with duplicate
            // id_klienta instead of failing. The UPDATE on Ostatnie_id comes last so the
            // id_klienta_archiwum column it sets already exists.
            queries = new Queries(
            "ALTER IGNORE TABLE Czynnosc ADD COLUMN dane_faktury VARCHAR(200) AFTER potwierdzenie_odbioru",
            "ALTER IGNORE TABLE Czynnosc ADD COLUMN id_uslugodawcy BIGINT NOT NULL DEFAULT '0' AFTER id_czynnosci",
            "ALTER IGNORE TABLE Czynnosc CHANGE tytul tytul TEXT",
            "ALTER IGNORE TABLE Klient ADD COLUMN opis TEXT AFTER numer_swift",
            "ALTER IGNORE TABLE Klient ADD UNIQUE(id_klienta)",
            "ALTER IGNORE TABLE Ostatnie_id ADD COLUMN id_klienta_archiwum BIGINT NOT NULL AFTER id_klienta",
            "ALTER IGNORE TABLE Faktura CHANGE znacznik_czasu data_platnosci DATE",
            "ALTER IGNORE TABLE Faktura ADD COLUMN oplata_sadowa DOUBLE AFTER forma_zaplaty",
            "ALTER IGNORE TABLE Faktura ADD COLUMN oplata_skarbowa DOUBLE AFTER oplata_sadowa",
            "ALTER IGNORE TABLE Faktura ADD COLUMN oplata_sd DOUBLE AFTER oplata_skarbowa",
            "ALTER IGNORE TABLE Faktura ADD COLUMN oplata_pcc DOUBLE AFTER oplata_sd",
            "ALTER IGNORE TABLE Faktura ADD COLUMN id_notariusza VARCHAR(5) DEFAULT '0' AFTER oplata_pcc",
            "ALTER IGNORE TABLE Powiazanie_czynnosc_faktura ADD COLUMN wynagrodzenie_netto DOUBLE AFTER id_faktury",
            "ALTER IGNORE TABLE Powiazanie_czynnosc_faktura ADD COLUMN ilosc DOUBLE DEFAULT '1' AFTER wynagrodzenie_netto",
            "ALTER IGNORE TABLE Powiazanie_czynnosc_faktura ADD COLUMN procent_podatku DOUBLE AFTER ilosc",
            "UPDATE Ostatnie_id SET id_klienta_archiwum='1'"
            );

            // The archive table is created only after the Klient changes above, then walidacja is
            // dropped before the copy.
            queries.AddRange(CreateKlientArchiwumTable.Create());
            queries.Add("ALTER TABLE Klient_archiwum DROP COLUMN walidacja");
            // SELECT * copies columns by position, so this relies on Klient_archiwum, without
            // walidacja, matching Klient's columns in number and order.
            queries.Add("INSERT INTO Klient_archiwum SELECT * FROM Klient");
        }

        public static Queries Create()
        {
            return new UpdateDataBaseVersion2_2_0().Queries;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a single-quoted SQL
        /// literal, e.g. O'Brien becomes O''Brien; null yields an empty literal.
        /// </summary>
        private static string Escape(object value)
        {
            if (value == null)
                return string.Empty;
            return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// For each invoice, it collects the linked id_czynnosci values, writes the summed fees
        /// onto the faktura row, then sets each link row's net amount and tax percent from oplata.
        /// </summary>
        public static void fillNewFaktura()
        {
            string sql = "SELECT id_faktury FROM faktura";
            MySQLDataReader reader = DataBaseEx.Query(sql);
            while (reader.Read())
            {
                sql = "SELECT id_czynnosci FROM powiazanie_czynnosc_faktura WHERE id_faktury LIKE '" + Escape(reader["id_faktury"]) + "'";
                MySQLDataReader reader2 = DataBaseEx.Query(sql);

                // Indexes 3 to 6 of this select are the four sums, which the faktura UPDATE reads
                // by position.
                sql = "SELECT id_czynnosci, wynagrodzenie_notariusza, podatek_vat, sum(oplata_sadowa), sum(oplata_skarbowa), sum(podatek_od_czynnosci_cywilnoprawnych), sum(podatek_od_spadkow_i_darowizn) FROM oplata ";
                // first stays true until an id is appended, so the first id opens the WHERE clause
                // and later ones are joined with OR.
                bool first = true;
                while(reader2.Read())
                {
                    if (first)
                    {
                        sql += "WHERE id_czynnosci LIKE '" + Escape(reader2["id_czynnosci"]) + "'";
                        first = false;
                    }
                    else
                        sql += " OR id_czynnosci LIKE '" + Escape(reader2["id_czynnosci"]) + "'";
                }

                // An invoice with no linked rows would leave the query without a WHERE clause and
                // sum the whole oplata table, so it is skipped.
                if (first)
                    continue;

                // Without the grouping the same query sums the charges of all the invoice's deeds.
                MySQLDataReader sumy = DataBaseEx.Query(sql);
                sql += " GROUP BY id_czynnosci";
                MySQLDataReader reader3 = DataBaseEx.Query(sql);
                // reader3 is read first; if it has no rows, sumy is never read and nothing is
                // updated.
                if (reader3.Read() && sumy.Read())
                {
                    // The fee columns receive the totals across all the invoice's deeds.
                    sql = "UPDATE faktura set oplata_sadowa=" + Convertions.ToStringMySql(sumy[3].ToString()) + ", oplata_skarbowa =" + Convertions.ToStringMySql(sumy[4].ToString()) + ", oplata_pcc = " + Convertions.ToStringMySql(sumy[5].ToString()) + 
                        ", oplata_sd = " + Convertions.ToStringMySql(sumy[6].ToString()) + " WHERE id_faktury LIKE '" + Escape(reader["id_faktury"]) + "'";
                    DataBaseEx.Query(sql);

                    // do-while because the if already moved reader3 onto its first row; a while
                    // loop would skip that row.
                    do
                    {
                        // Falls back to 22 when the net amount is zero, avoiding a division by
                        // zero; otherwise e.g. podatek_vat 230 over wynagrodzenie_notariusza 1000
                        // gives 230 / 1000 * 100 = 23.
                        double vat = 22;
                        if(Convertions.DoubleMToR(reader3["wynagrodzenie_notariusza"].ToString()) != 0)
                             vat = Convertions.DoubleMToR(reader3["podatek_vat"].ToString()) / Convertions.DoubleMToR(reader3["wynagrodzenie_notariusza"].ToString()) * 100;

                        Queries update = new Queries();
                        // Unlike the string-built queries above, this one passes its values as @p0
                        // to @p2 parameters in that order.
                        update.Add("UPDATE powiazanie_czynnosc_faktura set wynagrodzenie_netto=@p0, procent_podatku=@p1 WHERE id_czynnosci LIKE @p2",
                            reader3["wynagrodzenie_notariusza"], vat, reader3["id_czynnosci"]);
                        DataBaseEx.Query(update);
                    }while(reader3.Read());

                }
            }
        }
    }

    public sealed class CreateOplataDokListaTable : DataBaseQueries
    {
        public CreateOplataDokListaTable()
        {
            // Both columns default to 0 and there is no key, so the same list and charge pair can
            // be stored more than once.
            queries = new Queries("CREATE TABLE oplata_dok_lista (" +
                "id_listy INT NOT NULL default '0', " +
                "id_oplaty INT NOT NULL default '0')");
        }

        public static Queries Create()
        {
            return new CreateOplataDokListaTable().Queries;
        }
    }

    public sealed class CreateNaglowekTable : DataBaseQueries
    {
        public CreateNaglowekTable()
        {
            // The naglowek column is a NOT NULL BLOB, so each row must carry binary content.
            queries = new Queries("CREATE TABLE naglowek ( id_naglowek INT NOT NULL AUTO_INCREMENT," +
            " naglowek BLOB NOT NULL, PRIMARY KEY (id_naglowek));");
        }

        public static Queries Create()
        {
            return new CreateNaglowekTable().Queries;
        }
    }

}
