-- MonitorFiscal: the accounting database "prosolnfe" (a separate database, on the accounting
-- server). nota_eletronica.InsereNotaContabilidade adds one row per authorised NF-e:
--   INSERT INTO notas(nome, tipo, nota, xml, data, chavenfe, tempo, cnpjdest, nomedest,
--                     valornfe, numeronfe, emissao, versao)
--   VALUES (@nome, 1, @nota, @xml, @data, @chavenfe, 0, @cnpjdest, @nomedest, @valornfe,
--           @numeronfe, @emissao, 'Welnozo Net')
-- Column types follow the parameters (int -> integer, DateTime -> timestamp,
-- Double -> double precision, string -> text) and the literals (tipo 1, tempo 0).
--
-- Load:  createdb prosolnfe && psql -v ON_ERROR_STOP=1 -d prosolnfe -f db/prosolnfe.sql

CREATE TABLE notas (
    record_id serial PRIMARY KEY,
    nome      text,                  -- "<CNPJ do emitente> <nome da empresa>"
    tipo      integer,
    nota      integer,
    xml       text,                  -- the nfeProc
    data      timestamp,
    chavenfe  text,
    tempo     integer,
    cnpjdest  text,
    nomedest  text,
    valornfe  double precision,
    numeronfe integer,
    emissao   timestamp,
    versao    text
);
