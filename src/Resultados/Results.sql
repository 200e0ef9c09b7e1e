CREATE TABLE Results (
  Id TEXT,
  Fecha DATETIME,
  Peso DOUBLE,
  Pmax DOUBLE,
  Temperatura DOUBLE,
  Resultado DOUBLE,
  Crisol TEXT,
  Presiones TEXT
);
