using FENLETEC.Classes.Configuration;

namespace FENLETEC.Tool {
    /// <summary>
    /// Creates the database named by RepertoriumConfiguration.Baza.
    /// </summary>
    public sealed class CreateMySQLTable : DataBaseQueries {
        /// <summary>
        /// A database name quoted as an identifier, since a name cannot be a parameter.
        /// </summary>
        internal static string Quote(string baza) {
            // A backtick inside a quoted MySQL identifier is written twice, e.g. a`b becomes
            // `a``b`, so the name cannot close the quote early.
            return "`" + baza.Replace("`", "``") + "`";
        }

        public CreateMySQLTable() {
            // The name is read when the object is built, so a later change to
            // RepertoriumConfiguration.Baza is not picked up.
            queries = new DataBase.Queries("CREATE DATABASE " + Quote(RepertoriumConfiguration.Baza));
        }

        public static DataBase.Queries Create() { return new CreateMySQLTable().Queries; }
    }

    /// <summary>
    /// Drops the database that the shared connection BD.SBD points at, the one Usuń names in the form.
    /// </summary>
    public sealed class DeleteMySQLTable : DataBaseQueries {
        public DeleteMySQLTable() {
            // Takes the name from the connection, not RepertoriumConfiguration.Baza, because the
            // two can differ when repertorium.ini names another database.
            queries = new DataBase.Queries("DROP DATABASE " + CreateMySQLTable.Quote(DB.BD.SBD.BazaDanych));
        }

        public static DataBase.Queries Delete() { return new DeleteMySQLTable().Queries; }
    }

    /// <summary>
    /// id_klienta has no AUTO_INCREMENT here, so every insert must supply the id, and UNIQUE
    /// rejects a repeated one.
    /// </summary>
    public sealed class CreateKlientTable : DataBaseQueries {
        /// <summary>
        /// Klient and Klient_archiwum have the same columns in the same order, because the 2.2.0
        /// upgrade copies one into the other with SELECT *.
        /// </summary>
        internal const string Kolumny = "id_klienta BIGINT NOT NULL, typ VARCHAR(100) DEFAULT '01', nazwa TEXT, ulica VARCHAR(50) DEFAULT '', numer_domu VARCHAR(10) DEFAULT '', numer_lokalu VARCHAR(10) DEFAULT '', kod_pocztowy VARCHAR(10) DEFAULT '', miejscowosc VARCHAR(50) DEFAULT '', kraj VARCHAR(50) DEFAULT '', adres TEXT, obywatelstwo CHAR(2) DEFAULT '', nip VARCHAR(15), pesel VARCHAR(11), regon VARCHAR(14), rodzaj_dokumentu_tozsamosci CHAR(2) DEFAULT 'DO', numer_dokumentu_tozsamosci VARCHAR(25) DEFAULT '', numer_konta VARCHAR(56), numer_rejestru_sadowego VARCHAR(10) DEFAULT '', numer_swift VARCHAR(15) DEFAULT '', opis TEXT, walidacja CHAR(1) NOT NULL DEFAULT '!', UNIQUE(id_klienta)";

        public CreateKlientTable() {
            // A column added to Kolumny lands in both Klient and Klient_archiwum, which keeps a
            // SELECT * copy between them aligned.
            queries = new DataBase.Queries("CREATE TABLE Klient (" + Kolumny + ")");
        }

        public static DataBase.Queries Create() { return new CreateKlientTable().Queries; }
    }

    public sealed class CreateKlientArchiwumTable : DataBaseQueries {
        public CreateKlientArchiwumTable() {
            queries = new DataBase.Queries("CREATE TABLE Klient_archiwum (" + CreateKlientTable.Kolumny + ")");
        }

        public static DataBase.Queries Create() { return new CreateKlientArchiwumTable().Queries; }
    }

    public sealed class CreateUslugodawcaTable : DataBaseQueries {
        public CreateUslugodawcaTable() {
            // MySQL requires an AUTO_INCREMENT column to be a key, and UNIQUE(id_uslugodawcy)
            // satisfies that without declaring a primary key.
            queries = new DataBase.Queries("CREATE TABLE Uslugodawca (id_uslugodawcy BIGINT NOT NULL AUTO_INCREMENT, imie VARCHAR(100) DEFAULT '', nazwisko VARCHAR(100) DEFAULT '', nazwa TEXT, ulica VARCHAR(50) DEFAULT '', numer_domu VARCHAR(10) DEFAULT '', numer_lokalu VARCHAR(10) DEFAULT '', kod_pocztowy VARCHAR(10) DEFAULT '', poczta VARCHAR(100) NOT NULL DEFAULT '', miejscowosc VARCHAR(50) DEFAULT '', gmina VARCHAR(50) DEFAULT '', powiat VARCHAR(50) DEFAULT '', wojewodztwo VARCHAR(50) DEFAULT '', kraj VARCHAR(50) DEFAULT 'Polska', numer_konta VARCHAR(56), numer_jednostki_organizacyjnej VARCHAR(8) NOT NULL DEFAULT '00000000', oznaczenie_instytucji_obowiazanej VARCHAR(5), sciezka_do_zapisu VARCHAR(100) DEFAULT '.', sciezka_do_aplikacji VARCHAR(100) DEFAULT '.', przedrostek_numeru_dokumentu CHAR(3) DEFAULT 'RA/', miejscowosc_karty VARCHAR(35), jednostka_karty CHAR(3) DEFAULT 'PLN', obywatelstwo_pwd_karty CHAR(2) DEFAULT 'PL', kraj_pwd_karty CHAR(2) DEFAULT 'PL', kraj_pwjd_karty CHAR(2) DEFAULT 'PL', kraj_b_karty CHAR(2) DEFAULT 'PL', wojewodztwo_zamieszkania VARCHAR(100) NOT NULL DEFAULT '', powiat_zamieszkania VARCHAR(100) NOT NULL DEFAULT '', gmina_zamieszkania VARCHAR(100) NOT NULL DEFAULT '', ulica_zamieszkania VARCHAR(100) NOT NULL DEFAULT '', nr_domu_zamieszkania VARCHAR(10) NOT NULL DEFAULT '', nr_lokalu_zamieszkania VARCHAR(10) NOT NULL DEFAULT '', miejscowosc_zamieszkania VARCHAR(100) NOT NULL DEFAULT '', kod_pocztowy_zamieszkania VARCHAR(6) NOT NULL DEFAULT '', poczta_zamieszkania VARCHAR(100) NOT NULL DEFAULT '', data_urodzenia_notariusza DATE NOT NULL DEFAULT '1900-01-01', imie_ojca_notariusza VARCHAR(100) NOT NULL DEFAULT '', imie_matki_notariusza VARCHAR(100) NOT NULL DEFAULT '', pesel_notariusza VARCHAR(11) NOT NULL DEFAULT '', ug01 TEXT, ug02 TEXT, ug03 TEXT, ug04 TEXT, ug05 TEXT, ug06 TEXT, UNIQUE(id_uslugodawcy))");
        }

        public static DataBase.Queries Create() { return new CreateUslugodawcaTable().Queries; }
    }

    public sealed class CreatePowiazanieCzynnoscKlientTable : DataBaseQueries {
        public CreatePowiazanieCzynnoscKlientTable() {
            // Only id_powiazania is unique, so the same deed and client pair can be linked more
            // than once. INDEX(id_czynnosci) serves lookups by deed.
            queries = new DataBase.Queries("CREATE TABLE Powiazanie_czynnosc_klient (id_powiazania BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, id_klienta BIGINT NOT NULL, UNIQUE(id_powiazania), INDEX(id_czynnosci))");
        }

        public static DataBase.Queries Create() { return new CreatePowiazanieCzynnoscKlientTable().Queries; }
    }

    public sealed class CreateSzablonTable : DataBaseQueries {
        public CreateSzablonTable() {
            queries = new DataBase.Queries("CREATE TABLE szablon (id_szablonu INT(11) NOT NULL AUTO_INCREMENT, numery_par VARCHAR(100) NOT NULL DEFAULT '', nazwa VARCHAR(100) NOT NULL DEFAULT '', PRIMARY KEY (id_szablonu))");
        }

        public static DataBase.Queries Create() { return new CreateSzablonTable().Queries; }
    }

    public sealed class CreateAutotextTable : DataBaseQueries {
        public CreateAutotextTable() {
            queries = new DataBase.Queries("CREATE TABLE autotext (id_text INT(11) NOT NULL AUTO_INCREMENT, text BLOB NOT NULL, oplataRodzaj VARCHAR(100) DEFAULT '0', name VARCHAR(100) NOT NULL DEFAULT '', PRIMARY KEY (id_text))");
        }

        public static DataBase.Queries Create() { return new CreateAutotextTable().Queries; }
    }

    public sealed class CreateAutotextKlientTable : DataBaseQueries {
        public CreateAutotextKlientTable() {
            // This table has no key, so one client can hold many texts and identical rows are not
            // refused. The quoted '0' default is converted to the INT 0.
            queries = new DataBase.Queries("CREATE TABLE autotext_klient (id_klienta INT(11) NOT NULL DEFAULT '0', text BLOB NOT NULL)");
        }

        public static DataBase.Queries Create() { return new CreateAutotextKlientTable().Queries; }
    }

    public sealed class CreateBazaWspolnychDokumentowTable : DataBaseQueries {
        public CreateBazaWspolnychDokumentowTable() {
            queries = new DataBase.Queries("CREATE TABLE baza_wspolnych_dokumentow (id_dokumentu INT NOT NULL AUTO_INCREMENT, dokument BLOB NOT NULL, PRIMARY KEY (id_dokumentu))");
        }

        public static DataBase.Queries Create() { return new CreateBazaWspolnychDokumentowTable().Queries; }
    }

    public sealed class CreateOplataDokTable : DataBaseQueries {
        public CreateOplataDokTable() {
            // id_oplaty is the id that oplata_dok_lista points at.
            queries = new DataBase.Queries("CREATE TABLE oplata_dok (id_oplaty INT NOT NULL AUTO_INCREMENT, oplata_dok BLOB NOT NULL, PRIMARY KEY (id_oplaty))");
        }

        public static DataBase.Queries Create() { return new CreateOplataDokTable().Queries; }
    }

    public sealed class CreateStopkaTable : DataBaseQueries {
        public CreateStopkaTable() {
            queries = new DataBase.Queries("CREATE TABLE stopka (id_stopka INT NOT NULL AUTO_INCREMENT, stopka BLOB NOT NULL, PRIMARY KEY (id_stopka))");
        }

        public static DataBase.Queries Create() { return new CreateStopkaTable().Queries; }
    }

    public sealed class CreateKlientKasaTable : DataBaseQueries {
        /// <summary>
        /// AUTO_INCREMENT PRIMARY KEY hands out ids when none is given.
        /// </summary>
        public CreateKlientKasaTable() {
            // The cash-desk clients that kp and kw point at by id_klienta.
            queries = new DataBase.Queries("CREATE TABLE klient_kasa (id_klienta BIGINT AUTO_INCREMENT PRIMARY KEY, nazwa TEXT, adres TEXT)");
        }

        public static DataBase.Queries Create() { return new CreateKlientKasaTable().Queries; }
    }

    public sealed class CreatePodatekStawkiTable : DataBaseQueries {
        /// <summary>
        /// UNIQUE(id_stawki) is the key MySQL needs for the AUTO_INCREMENT column.
        /// </summary>
        public CreatePodatekStawkiTable() {
            // The VAT rates that oplata and powiazanie_czynnosc_faktura point at by id_stawki.
            queries = new DataBase.Queries("CREATE TABLE podatek_stawki (id_stawki INT NOT NULL AUTO_INCREMENT, nazwa VARCHAR(10) NOT NULL, procent_podatku DOUBLE NOT NULL, UNIQUE(id_stawki))");
        }

        public static DataBase.Queries Create() { return new CreatePodatekStawkiTable().Queries; }

        /// <summary>
        /// The default rates with fixed ids; INSERT IGNORE skips an id that is already there.
        /// </summary>
        public static DataBase.Queries InsertDefault() {
            // Rates are referred to by id, so the ids must stay fixed. '0%' and 'zw' both hold 0
            // percent and differ only by id and name. Running this twice adds nothing.
            return new DataBase.Queries(
                "INSERT IGNORE INTO podatek_stawki VALUES(1,'23%',23)",
                "INSERT IGNORE INTO podatek_stawki VALUES(2,'8%',8)",
                "INSERT IGNORE INTO podatek_stawki VALUES(3,'5%',5)",
                "INSERT IGNORE INTO podatek_stawki VALUES(4,'0%',0)",
                "INSERT IGNORE INTO podatek_stawki VALUES(5,'zw',0)");
        }
    }
}
