-- Stand-in for the host ERP program's SQL Server database: the tables and columns that the
-- report's SQL names, in PostgreSQL (ids integer, quantities and values numeric, dates timestamp),
-- and T-SQL's two-argument ISNULL. Loading it again starts the tables afresh.

CREATE OR REPLACE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
    AS 'SELECT COALESCE($1, $2)' LANGUAGE sql;

DROP TABLE IF EXISTS adr__Ewid, sl_Magazyn, sl_GrupaTw, tw__Towar, dok__Dokument, dok_Pozycja,
    dok_MagRuch, dok_MagWart, nz__Finanse;

-- The company's tax number is the row with adr_TypAdresu 8 and adr_IdObiektu 1.
CREATE TABLE adr__Ewid (
    adr_NIP text,
    adr_TypAdresu integer,
    adr_IdObiektu integer
);

CREATE TABLE sl_Magazyn (
    mag_Id integer PRIMARY KEY,
    mag_Symbol text NOT NULL,
    mag_Nazwa text NOT NULL
);

CREATE TABLE sl_GrupaTw (
    grt_Id integer PRIMARY KEY,
    grt_Nazwa text NOT NULL
);

-- tw_Rodzaj: 1 goods, 8 sets.
CREATE TABLE tw__Towar (
    tw_Id integer PRIMARY KEY,
    tw_Symbol text NOT NULL,
    tw_Nazwa text NOT NULL,
    tw_IdGrupa integer,
    tw_Rodzaj integer NOT NULL
);

-- dok_DoDokId: the parent document of a warehouse document.
CREATE TABLE dok__Dokument (
    dok_Id integer PRIMARY KEY,
    dok_Typ integer NOT NULL,
    dok_DataWyst timestamp NOT NULL,
    dok_DoDokId integer,
    dok_MagId integer
);

-- ob_DokMagId: the warehouse document; ob_Znak: the sign of the line.
CREATE TABLE dok_Pozycja (
    ob_TowId integer NOT NULL,
    ob_DokMagId integer NOT NULL,
    ob_Znak integer NOT NULL,
    ob_IloscMag numeric NOT NULL,
    ob_WartNetto numeric NOT NULL,
    ob_WartMag numeric NOT NULL
);

-- Deliveries carry mr_MagId; an issue row points at the delivery it takes from through mr_DoId
-- and carries no warehouse.
CREATE TABLE dok_MagRuch (
    mr_Id integer PRIMARY KEY,
    mr_DoId integer,
    mr_TowId integer NOT NULL,
    mr_Ilosc numeric NOT NULL,
    mr_SeriaId integer NOT NULL,
    mr_Data timestamp NOT NULL,
    mr_MagId integer
);

CREATE TABLE dok_MagWart (
    mw_SeriaId integer PRIMARY KEY,
    mw_Cena numeric NOT NULL
);

CREATE TABLE nz__Finanse (
    nzf_Data timestamp NOT NULL
);
