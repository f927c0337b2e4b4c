-- The ODBC data source of the tests: two tables with a common key field and a view.
DROP VIEW IF EXISTS customer_orders;
DROP TABLE IF EXISTS orders;
DROP TABLE IF EXISTS customers;
CREATE TABLE customers (id integer PRIMARY KEY, name text NOT NULL, region text NOT NULL);
CREATE TABLE orders (id integer PRIMARY KEY, customer_id integer NOT NULL REFERENCES customers (id), total numeric(10,2) NOT NULL, ordered_on date NOT NULL);
CREATE VIEW customer_orders AS
  SELECT c.name, c.region, o.total, o.ordered_on FROM customers c JOIN orders o ON o.customer_id = c.id;
INSERT INTO customers VALUES (1, 'Ada', 'north'), (2, 'Brian', 'south'), (3, 'Cleo', 'north');
INSERT INTO orders VALUES (10, 1, 12.50, '2026-01-05'), (11, 2, 8.00, '2026-02-10'), (12, 3, 30.25, '2026-03-15');
