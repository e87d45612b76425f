/*
 * Each sealed class here wraps fixed MySQL statements in a Queries object. Its constructor stores
 * them in the protected queries field inherited from DataBaseQueries, and its static Create builds
 * a throwaway instance and returns that field through the read-only Queries property. The
 * statements either create single tables or upgrade an existing schema by adding tables, changing
 * an id column's type and adding or dropping columns. Nothing here opens a connection or runs SQL;
 * the Queries object is only handed back to the caller. The statements are plain literals with no
 * parameters, so changing the schema means editing the strings themselves.
 */
using FENLETEC.DataBase;

namespace FENLETEC.Tool
{
    /// <summary>
    /// Abstract base class which is parent for classes encapsulating
    /// sets of queries.
    /// </summary>
    public abstract class DataBaseQueries
    {
        /// <summary>
        /// Stored set of queries.
        /// </summary>
        protected Queries queries;
        /// <summary>
        /// Read-only access to stored queries.
        /// </summary>
        public Queries Queries
        {
            // Returns whatever a subclass constructor stored. The base class never assigns the
            // field, so a subclass that sets nothing leaves this null.
            get
            {
                return this.queries;
            }
        }
    }

    /// <summary>
    /// Changes Powiazanie_czynnosc_faktura.id_czynnosci to BIGINT NOT NULL and keeps its name,
    /// which is why CHANGE names the column twice. In MySQL, IGNORE makes the ALTER drop rows that
    /// would collide on a unique key instead of failing.
    /// </summary>
    public sealed class UpdateDataBaseVersion2_1_0 : DataBaseQueries
    {
        public UpdateDataBaseVersion2_1_0()
        {
            queries = new Queries("ALTER IGNORE TABLE Powiazanie_czynnosc_faktura CHANGE id_czynnosci id_czynnosci BIGINT NOT NULL");
        }

        /// <summary>
        /// Only Create is needed from outside: the instance exists just to run the constructor.
        /// Every class below repeats this pattern.
        /// </summary>
        public static Queries Create()
		{
            return new UpdateDataBaseVersion2_1_0().Queries;
		}
    }

    /// <summary>
    /// Creates Powiazanie_czynnosc_wypis, pairing id_czynnosci with id_wypisu. The statement has no
    /// IF NOT EXISTS, so MySQL rejects it when the table is already present. The AUTO_INCREMENT
    /// column is keyed by UNIQUE rather than PRIMARY KEY, which still meets MySQL's rule that an
    /// auto-increment column must be indexed. INDEX(id_wypisu) serves lookups by id_wypisu.
    /// </summary>
    public sealed class CreatePowiazanieCzynnoscWypisTable : DataBaseQueries
    {
        public CreatePowiazanieCzynnoscWypisTable()
        {
            queries = new Queries("CREATE TABLE Powiazanie_czynnosc_wypis (id_powiazania BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, id_wypisu BIGINT NOT NULL, UNIQUE(id_powiazania), INDEX(id_wypisu))");
        }

        public static Queries Create()
        {
            return new CreatePowiazanieCzynnoscWypisTable().Queries;
        }
    }

    /// <summary>
    /// Same shape as Powiazanie_czynnosc_wypis, but it pairs id_czynnosci with id_poprawki and has
    /// no secondary index. It also lacks IF NOT EXISTS, so it fails if the table exists.
    /// </summary>
    public sealed class CreatePowiazanieCzynnoscPoprawkaTable : DataBaseQueries
    {
        public CreatePowiazanieCzynnoscPoprawkaTable()
        {
            queries = new Queries("CREATE TABLE Powiazanie_czynnosc_poprawka (id_powiazania BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, id_poprawki BIGINT NOT NULL, UNIQUE(id_powiazania))");
        }

        public static Queries Create()
        {
            return new CreatePowiazanieCzynnoscPoprawkaTable().Queries;
        }
    }

    /// <summary>
    /// Aggregates database queries used for updating a database to version 2.
    /// </summary>
    public sealed class UpdateDataBaseVersion2 : DataBaseQueries
    {
        /// <summary>
        /// Creates queries used for updating a database to version 2.
        /// </summary>
        public UpdateDataBaseVersion2()
        {
            // Seven CREATE TABLE IF NOT EXISTS statements leave any existing table as it is, even
            // if its columns differ. This Karta_transakcji also differs from
            // CreateKartaTransakcjiTable: it has NOT NULL id_podmiotu_* and id_beneficjenta, a
            // BIGINT numer_ewidencyjny_transakcji, and no blok, transmisja or wydruk. The ALTERs
            // then add columns to Ostatnie_id, klient and uslugodawca and drop numer_dowodu from
            // the last two. Several AFTER clauses name a column added just before, such as
            // numer_domu AFTER ulica, so the strings must keep this order if executed in sequence.
            this.queries = new Queries(
                "CREATE TABLE IF NOT EXISTS informacja (id_informacji bigint(20) NOT NULL  AUTO_INCREMENT, data  datetime, wersja varchar(30), operacja varchar(100),  osoba varchar(100), komentarz text, UNIQUE (id_informacji) );",
                "CREATE TABLE IF NOT EXISTS Osoba_GIIF (id_osoby BIGINT NOT NULL AUTO_INCREMENT, imie VARCHAR(100), nazwisko VARCHAR(100), stanowisko VARCHAR(100), telefon VARCHAR(50), faks VARCHAR(50), telefon_komorkowy VARCHAR(50), email VARCHAR(50), UNIQUE (id_osoby));",
                "CREATE TABLE IF NOT EXISTS Karta_transakcji (id_karty BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, id_podmiotu_wydajacego BIGINT NOT NULL, id_podmiotu_w_imieniu BIGINT NOT NULL, id_beneficjenta BIGINT NOT NULL, id_osoby BIGINT NOT NULL, numer_karty BIGINT NOT NULL, nip VARCHAR(15), numer_ewidencyjny_transakcji BIGINT, numer_rejestracji_transakcji VARCHAR(12), data_rejestracji_transakcji DATE, numer_jednostki_organizacyjnej BIGINT, status INT(2), kod_rodzaju_transakcji VARCHAR(4), kod_powiazania_transakcji VARCHAR(1), kod_transakcji_podejrzanej VARCHAR(4), sposob_wydania_dyspozycji VARCHAR(1), numer_dokumentu_transakcji VARCHAR(12), data_realizacji_transakcji DATE, miejsce_transakcji VARCHAR(35), kwota_transakcji DOUBLE, jednostka_transakcji VARCHAR(3), kwota_po_zamianie DOUBLE, jednostka_po_zamianie VARCHAR(3), numer_rachunku_zrodlowego VARCHAR(56), numer_rachunku_docelowego VARCHAR(56), uwagi TEXT, UNIQUE (id_karty));",
                "CREATE TABLE IF NOT EXISTS ustawienia (id_aktywny_szablon int(11) NOT NULL DEFAULT '0' , par_align int(2) NOT NULL DEFAULT '1' , strona_align int(2) NOT NULL DEFAULT\t'1' ) TYPE=MYISAM PACK_KEYS=DEFAULT ROW_FORMAT=DEFAULT;",
                "CREATE TABLE IF NOT EXISTS szablon (id_szablonu int(11) NOT NULL AUTO_INCREMENT ,\tnumery_par varchar(100) NOT NULL DEFAULT '' , nazwa varchar(100) NOT NULL DEFAULT '', PRIMARY KEY (id_szablonu)) TYPE=MYISAM PACK_KEYS=DEFAULT ROW_FORMAT=DEFAULT;",
                "CREATE TABLE IF NOT EXISTS autotext (id_text int(11) NOT NULL AUTO_INCREMENT , text blob NOT NULL , name varchar(100) NOT NULL DEFAULT '' , PRIMARY KEY (id_text)) TYPE=MYISAM PACK_KEYS=DEFAULT ROW_FORMAT=DEFAULT;",
                "CREATE TABLE IF NOT EXISTS autotext_klient (id_klienta int(11) NOT NULL DEFAULT '0' , text blob NOT NULL ) TYPE=MYISAM PACK_KEYS=DEFAULT ROW_FORMAT=DEFAULT;",
                "ALTER IGNORE TABLE Ostatnie_id ADD COLUMN numer_karty BIGINT NOT NULL DEFAULT '1' AFTER numer_faktury;",
                "ALTER IGNORE TABLE klient ADD COLUMN typ varchar(100) DEFAULT '01' AFTER id_klienta;",
                "ALTER IGNORE TABLE klient ADD COLUMN ulica varchar(50) DEFAULT '' AFTER nazwa;",
                "ALTER IGNORE TABLE klient ADD COLUMN numer_domu varchar(10) DEFAULT '' AFTER ulica;",
                "ALTER IGNORE TABLE klient ADD COLUMN numer_lokalu varchar(10) DEFAULT '' AFTER numer_domu;",
                "ALTER IGNORE TABLE klient ADD COLUMN kod_pocztowy varchar(10) DEFAULT '' AFTER numer_lokalu;",
                "ALTER IGNORE TABLE klient ADD COLUMN miejscowosc varchar(50) DEFAULT '' AFTER kod_pocztowy;",
                "ALTER IGNORE TABLE klient ADD COLUMN kraj varchar(50) DEFAULT '' AFTER miejscowosc;",
                "ALTER IGNORE TABLE klient ADD COLUMN obywatelstwo char(2) DEFAULT '' AFTER adres;",
                "ALTER IGNORE TABLE klient ADD COLUMN rodzaj_dokumentu_tozsamosci char(2) DEFAULT 'DO' AFTER regon;",
                "ALTER IGNORE TABLE klient ADD COLUMN numer_dokumentu_tozsamosci varchar(25) DEFAULT '' AFTER rodzaj_dokumentu_tozsamosci;",
                "ALTER IGNORE TABLE klient ADD COLUMN numer_rejestru_sadowego varchar(10) DEFAULT '' AFTER numer_konta;",
                "ALTER IGNORE TABLE klient ADD COLUMN numer_swift varchar(15) DEFAULT '' AFTER numer_rejestru_sadowego;",
                "ALTER IGNORE TABLE klient DROP COLUMN numer_dowodu;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN imie varchar(100) DEFAULT '' AFTER id_uslugodawcy;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN nazwisko varchar(100) DEFAULT '' AFTER imie;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN ulica varchar(50) DEFAULT '' AFTER nazwa;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN numer_domu varchar(10) DEFAULT '' AFTER ulica;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN numer_lokalu varchar(10) DEFAULT '' AFTER numer_domu;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN kod_pocztowy varchar(10) DEFAULT '' AFTER numer_lokalu;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN miejscowosc varchar(50) DEFAULT '' AFTER kod_pocztowy;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN gmina varchar(50) DEFAULT '' AFTER miejscowosc;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN powiat varchar(50) DEFAULT '' AFTER gmina;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN wojewodztwo varchar(50) DEFAULT '' AFTER powiat;",
                "ALTER IGNORE TABLE uslugodawca ADD COLUMN kraj varchar(50) DEFAULT 'Polska' AFTER wojewodztwo;",
                "ALTER IGNORE TABLE uslugodawca DROP COLUMN numer_dowodu;"
            );
        }

        /// <summary>
        /// Creates database queries.
        /// </summary>
        /// <returns>Database queries collection.</returns>
        public static Queries Create()
        {
            // Each call builds a fresh Queries holding the statements listed in the constructor.
            return new UpdateDataBaseVersion2().Queries;
        }
    }

    /// <summary>
    /// Aggregates a query used for creating powiazanie_kt_ka table.
    /// </summary>
    public sealed class CreatePowiazanieKTKATable : DataBaseQueries
    {
        /// <summary>
        /// Creates a query used for creating table powiazanie_kt_ka.
        /// </summary>
        public CreatePowiazanieKTKATable()
        {
            // Here id_powiazania is a PRIMARY KEY, unlike the UNIQUE-keyed Powiazanie_* tables.
            // rodzaj_podmiotu defaults to 0, and its column comment documents three codes: 0 for
            // the entity issuing the instruction, 1 for the entity on whose behalf it is issued, 2
            // for the beneficiary. There is no IF NOT EXISTS.
            this.queries = new Queries("CREATE TABLE powiazanie_kt_ka ( id_powiazania BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, id_karty BIGINT NOT NULL, id_klienta BIGINT NOT NULL, rodzaj_podmiotu TINYINT NOT NULL DEFAULT 0 COMMENT '0 - podmiot, ktory wydaje dyspozycje; 1- podmiot, w imieniu ktorego wydawana jest dyspozycja; 2 - beneficjent');");
        }

        /// <summary>
        /// Creates a database query.
        /// </summary>
        /// <returns>Query used for creating powiazanie_kt_ka table.</returns>
        public static Queries Create()
        {
            return new CreatePowiazanieKTKATable().Queries;
        }
    }

    /// <summary>
    /// Aggregates a query used for creating karta_transakcji table.
    /// </summary>
    public sealed class CreateKartaTransakcjiTable : DataBaseQueries
    {
        /// <summary>
        /// Creates a query used for creating karta_transakcji table.
        /// </summary>
        public CreateKartaTransakcjiTable()
        {
            // Full definition of Karta_transakcji without IF NOT EXISTS, so it fails where
            // UpdateDataBaseVersion2 already created the table. Compared with that version, the
            // id_podmiotu_* and id_beneficjenta columns accept NULL and
            // numer_ewidencyjny_transakcji is VARCHAR(25). numer_rejestracji_transakcji defaults
            // to '000000000001', and numer_jednostki_organizacyjnej is CHAR(8) defaulting to eight
            // zeros. The blok, transmisja and wydruk (default 'N') columns are added.
            this.queries = new Queries("CREATE TABLE Karta_transakcji (id_karty BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, id_podmiotu_wydajacego BIGINT, id_podmiotu_w_imieniu BIGINT, id_beneficjenta BIGINT, id_osoby BIGINT NOT NULL, numer_karty BIGINT NOT NULL, nip VARCHAR(15), numer_ewidencyjny_transakcji VARCHAR(25), numer_rejestracji_transakcji VARCHAR(12) NOT NULL DEFAULT '000000000001', data_rejestracji_transakcji DATE, numer_jednostki_organizacyjnej CHAR(8) DEFAULT '00000000', status INT(2), kod_rodzaju_transakcji VARCHAR(4), kod_powiazania_transakcji VARCHAR(1), kod_transakcji_podejrzanej VARCHAR(4), sposob_wydania_dyspozycji VARCHAR(1), numer_dokumentu_transakcji VARCHAR(12), data_realizacji_transakcji DATE, miejsce_transakcji VARCHAR(35), kwota_transakcji DOUBLE, jednostka_transakcji VARCHAR(3), kwota_po_zamianie DOUBLE, jednostka_po_zamianie VARCHAR(3), numer_rachunku_zrodlowego VARCHAR(56), numer_rachunku_docelowego VARCHAR(56), uwagi TEXT, blok CHAR(1), transmisja TEXT NOT NULL DEFAULT '', wydruk CHAR(1) NOT NULL DEFAULT 'N', UNIQUE (id_karty))");
        }

        /// <summary>
        /// Creates a database query.
        /// </summary>
        /// <returns>Query used for creating karta_transakcji table.</returns>
        public static Queries Create()
        {
            return new CreateKartaTransakcjiTable().Queries;
        }
    }

    /// <summary>
    /// Aggregates a query used for creating faktura table.
    /// </summary>
    public sealed class CreateFakturaTable : DataBaseQueries
    {
        /// <summary>
        /// Creates a query used for creating faktura table.
        /// </summary>
        public CreateFakturaTable()
        {
            // id_faktury carries a PRIMARY KEY, a named INDEX and a UNIQUE constraint.
            // id_uslugodawcy and id_klienta are required. id_korygujacej and id_korygowanej are
            // NOT NULL with default 0, so rows inserted without them hold 0 rather than NULL.
            // Every other non-key column accepts NULL.
            this.queries = new Queries("CREATE TABLE faktura (id_faktury BIGINT(20) NOT NULL AUTO_INCREMENT, numer_faktury VARCHAR(50) NULL, id_uslugodawcy BIGINT(20) NOT NULL, id_klienta BIGINT(20) NOT NULL, data_czynnosci DATE NULL, data_faktury DATE NULL, data_platnosci DATE NULL, forma_zaplaty VARCHAR(20) NULL, oplata_sadowa DOUBLE NULL, oplata_skarbowa DOUBLE NULL, oplata_sd DOUBLE NULL, oplata_pcc DOUBLE NULL, oplata_za_ksiege DOUBLE NULL, id_notariusza BIGINT(20) NULL, id_korygujacej BIGINT(20) NOT NULL DEFAULT '0', id_korygowanej BIGINT(20) NOT NULL DEFAULT '0', gotowka DOUBLE NULL, PRIMARY KEY(id_faktury), INDEX id_faktury(id_faktury), UNIQUE(id_faktury))");
        }

        /// <summary>
        /// Creates a database query.
        /// </summary>
        /// <returns>Query used for creating faktura table.</returns>
        public static Queries Create()
        {
            return new CreateFakturaTable().Queries;
        }
    }
}
