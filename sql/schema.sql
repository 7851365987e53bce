CREATE TABLE invoices (
    id serial PRIMARY KEY,
    company_id int NOT NULL,
    store_id int NOT NULL,
    number text,
    invoice_date date NOT NULL,
    customer text,
    vat_number text,
    taxable numeric,
    vat numeric,
    sent char(1) NOT NULL
);
