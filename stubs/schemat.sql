-- ZASTĘPNIK (stub): schemat bazy Subiekta w PostgreSQL, w miejscu bazy SQL Servera, i kilka
-- przykładowych towarów (jeden zablokowany). Ładuje go stubs/baza.sh; można go ładować wielokrotnie.
CREATE TABLE IF NOT EXISTS tw__Towar (
    tw_Id serial PRIMARY KEY,
    tw_Symbol varchar(40) NOT NULL,
    tw_Nazwa varchar(100) NOT NULL,
    tw_Zablokowany boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS tw_ZdjecieTw (
    zd_Id serial PRIMARY KEY,
    zd_IdTowar int NOT NULL REFERENCES tw__Towar,
    zd_Zdjecie bytea NOT NULL,
    zd_Glowne boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS dok__Dokument (
    dok_Id serial PRIMARY KEY,
    dok_Typ varchar(10) NOT NULL,
    dok_DataWystawienia timestamp NOT NULL DEFAULT now()
);

CREATE TABLE IF NOT EXISTS dok_Pozycja (
    ob_Id serial PRIMARY KEY,
    ob_DokId int NOT NULL REFERENCES dok__Dokument,
    ob_TowId int NOT NULL REFERENCES tw__Towar,
    ob_Ilosc numeric(18, 4) NOT NULL
);

INSERT INTO tw__Towar (tw_Symbol, tw_Nazwa, tw_Zablokowany)
SELECT s, n, z FROM (VALUES
    ('KUBEK-01', 'Kubek ceramiczny biały', false),
    ('TALERZ-02', 'Talerz płytki 26 cm', false),
    ('MISKA-03', 'Miska szklana 1 l', false),
    ('WAZON-04', 'Wazon kryształowy (wycofany)', true)
) AS t(s, n, z)
WHERE NOT EXISTS (SELECT 1 FROM tw__Towar WHERE tw_Symbol = t.s);
