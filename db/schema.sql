-- Tables the sales return form (JournalEntryForm) reads and writes, with the columns it names.
create table if not exists pos_o_sales_return_master (
    master_id varchar(30) primary key,
    doc_invoice varchar(30),
    from_code varchar(30),
    doc_date timestamp,
    sl_code varchar(10),
    author_name varchar(50),
    no_copies integer,
    remarks varchar(200),
    doc_amount numeric(18,4),
    amount numeric(18,4),
    doc_discount numeric(18,4),
    username varchar(50),
    user_name varchar(50),
    date_time timestamp,
    client_account varchar(30),
    check_available varchar(10),
    md_currency varchar(10)
);

create table if not exists pos_o_sales_return_details (
    detail_id varchar(40) primary key,
    _id integer,
    master_id varchar(30),
    invoice_code varchar(30),
    sl_code varchar(10),
    itemcode varchar(30),
    itemname varchar(100),
    qty numeric(18,4),
    uom varchar(20),
    price numeric(18,4),
    total numeric(18,4),
    discount numeric(18,4),
    subtotal numeric(18,4),
    date_time timestamp
);

create table if not exists pos_o_sales_return_effect (
    detail_id varchar(40) primary key,
    paymtd_id varchar(40),
    master_id varchar(30),
    sl_code varchar(10),
    itemcode varchar(30),
    itemname varchar(100),
    invoice_code varchar(30),
    accountcode varchar(30),
    qty numeric(18,4),
    uom varchar(20),
    uom_code varchar(20),
    price numeric(18,4),
    actual_total numeric(18,4),
    actual_discount numeric(18,4),
    total numeric(18,4),
    date_time timestamp
);

create table if not exists pos_m_sales_return_return_effect (
    return_number varchar(30),
    returnpaymentid varchar(40),
    paymentid varchar(40),
    itemcode varchar(30),
    part_id varchar(40)
);

create table if not exists pos_d_sales_return_details (
    return_number varchar(30),
    item_code varchar(30),
    unit varchar(20),
    quantity numeric(18,4),
    sl_code varchar(10)
);
