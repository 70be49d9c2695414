-- The consolidated database's tables and view that Conciliacion reads, in PostgreSQL.
-- Load as the role brateto_consolidado into the database consolidado; loading it twice does no harm.
SET client_min_messages = warning;
CREATE SCHEMA IF NOT EXISTS brateto_consolidado AUTHORIZATION brateto_consolidado;
SET search_path = brateto_consolidado;

CREATE TABLE IF NOT EXISTS con_pague_servicios (
    esquema         varchar(30),
    tipo_servicio   varchar(2),
    operador        varchar(2),
    proveedor       varchar(2),
    monto           numeric(14,2),
    fecha           timestamp,
    num_servicio    varchar(30),
    trans_proveedor varchar(40)
);

CREATE TABLE IF NOT EXISTS wms_hablamas_req (
    id          varchar(40),
    montodol    numeric(14,2),
    numbertrans varchar(40)
);

CREATE TABLE IF NOT EXISTS cg_parameters (
    parameter varchar(30),
    value     varchar(400)
);

-- One store schema; the UPDATE lines of FrmZunify target <esquema>.zun_zunify_transaction.
CREATE SCHEMA IF NOT EXISTS tienda001 AUTHORIZATION brateto_consolidado;

CREATE TABLE IF NOT EXISTS tienda001.zun_zunify_transaction (
    c_cargo         varchar(40),
    c_transactionid varchar(40),
    c_sucursal      varchar(40),
    c_monto         numeric(14,2),
    c_moneda        varchar(10),
    c_estado        varchar(20),
    c_fecha         timestamp
);

CREATE OR REPLACE VIEW wms_v_zunify_aux_cont AS
SELECT 'TIENDA001'::varchar(30) AS esquema, c_transactionid AS transaccion, c_cargo AS cargo,
       c_sucursal AS sucursal, c_monto AS monto, c_moneda AS moneda, c_estado AS estado, c_fecha AS fecha
  FROM tienda001.zun_zunify_transaction;
