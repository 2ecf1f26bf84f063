-- NorsaTra database schema (PostgreSQL). Ids, codes and digit counts are integers,
-- quantities, sizes and amounts numeric; dates entered on a form are dates.

CREATE TABLE cjbp_series (
    series  text PRIMARY KEY,
    last_no bigint NOT NULL
);

CREATE TABLE units (
    unit_code  integer PRIMARY KEY,
    unit_name  text NOT NULL,
    unit_digit integer NOT NULL DEFAULT 3
);

CREATE TABLE item_info (
    ii_code     integer PRIMARY KEY,
    ii_name     text NOT NULL UNIQUE,
    ii_unit_itm integer NOT NULL REFERENCES units,
    ii_per_box  numeric NOT NULL DEFAULT 1,
    ii_active   integer NOT NULL DEFAULT 1,
    ii_hsn      text NOT NULL DEFAULT '',
    ii_igst     numeric NOT NULL DEFAULT 0,
    ii_cgst     numeric NOT NULL DEFAULT 0,
    ii_sgst     numeric NOT NULL DEFAULT 0
);

CREATE TABLE users (
    uid      integer PRIMARY KEY,
    uid_name text NOT NULL
);

CREATE TABLE party_info (
    pi_code       integer PRIMARY KEY,
    pi_name       text NOT NULL,
    pi_address    text NOT NULL DEFAULT '',
    pi_state_code text NOT NULL
);

CREATE TABLE pur_nature (
    pn_code integer PRIMARY KEY,
    pn_name text NOT NULL
);

-- purchase orders: header, item lines and coil lines; a coil line is pending until a
-- receipt's coil (pur_coils, puric_type 1) names it in puric_poic_id
CREATE TABLE po_info (
    po_id    bigint PRIMARY KEY,
    po_no    integer NOT NULL,
    po_dt    date NOT NULL,
    po_pcode integer NOT NULL REFERENCES party_info
);

CREATE TABLE po_item (
    poi_id    bigint PRIMARY KEY,
    poi_po_id bigint NOT NULL REFERENCES po_info,
    poi_icode integer NOT NULL REFERENCES item_info
);

CREATE TABLE po_coils (
    poic_id       bigint PRIMARY KEY,
    poic_poi_id   bigint NOT NULL REFERENCES po_item,
    poic_quality  text NOT NULL DEFAULT '',
    poic_width    numeric NOT NULL DEFAULT 0,
    poic_thick    numeric NOT NULL DEFAULT 0,
    poic_slitsize text NOT NULL DEFAULT '',
    poic_qty      numeric NOT NULL DEFAULT 0
);

-- purchase receipt (GRN / MRN) header
CREATE TABLE pur_info (
    pur_id          bigint PRIMARY KEY,
    pur_type        integer NOT NULL,
    pur_fy          text,
    pur_mrn_no      integer NOT NULL,
    pur_mrn_dt      date NOT NULL,
    pur_pcode       integer NOT NULL,
    pur_ncode       integer NOT NULL,
    pur_pbill_no    text,
    pur_pbill_dt    date,
    pur_ewb_no      text,
    pur_ewb_dt      date,
    pur_einv_no     text,
    pur_einv_dt     date,
    pur_sap_ref_no  text,
    pur_order_no    text,
    pur_do_wo_no    text,
    pur_carrier     text,
    pur_bilty_no    text,
    pur_bilty_dt    date,
    pur_vehicle     text,
    pur_taxable     numeric,
    pur_igst        numeric,
    pur_cgst        numeric,
    pur_sgst        numeric,
    pur_cess1       numeric,
    pur_cess2       numeric,
    pur_tcsc_rate   numeric,
    pur_tcsc_value  numeric,
    pur_tcsh_rate   numeric,
    pur_tcsh_value  numeric,
    pur_add_value   numeric,
    pur_add_disc    text,
    pur_les_value   numeric,
    pur_les_disc    text,
    pur_freight     numeric,
    pur_labour      numeric,
    pur_coin_adj    numeric,
    pur_grand_total numeric,
    pur_remarks     text,
    pur_new_dt      timestamp,
    pur_uid         integer
);

CREATE TABLE pur_item (
    puri_id         bigint PRIMARY KEY,
    puri_pur_id     bigint NOT NULL REFERENCES pur_info,
    puri_type       integer,
    puri_mrn_no     integer,
    puri_mrn_dt     date,
    puri_pbill_no   text,
    puri_pbill_dt   date,
    puri_pcode      integer,
    puri_sr         integer,
    puri_icode      integer,
    puri_iname      text,
    puri_digit      integer,
    puri_perbox     numeric,
    puri_quality    text,
    puri_width      numeric,
    puri_thick      numeric,
    puri_slitsize   text,
    puri_no_coils   integer,
    puri_box        numeric,
    puri_qty        numeric,
    puri_ucode      integer,
    puri_lrate      numeric,
    puri_add1       numeric,
    puri_add2       numeric,
    puri_less1      numeric,
    puri_less2      numeric,
    puri_frate      numeric,
    puri_basic      numeric,
    puri_addi       numeric,
    puri_disc       numeric,
    puri_taxa       numeric,
    puri_rog        numeric,
    puri_igr        numeric,
    puri_igv        numeric,
    puri_cgr        numeric,
    puri_cgv        numeric,
    puri_sgr        numeric,
    puri_sgv        numeric,
    puri_ces1r      numeric,
    puri_ces1v      numeric,
    puri_ces2r      numeric,
    puri_ces2v      numeric,
    puri_total      numeric,
    puri_remarks    text,
    puri_tcsc_punit numeric,
    puri_tcsc_value numeric,
    puri_tcsh_punit numeric,
    puri_tcsh_value numeric,
    puri_fre_punit  numeric,
    puri_fre_value  numeric,
    puri_lab_punit  numeric,
    puri_lab_value  numeric,
    puri_add_punit  numeric,
    puri_add_value  numeric,
    puri_less_punit numeric,
    puri_less_value numeric,
    puri_new_dt     timestamp,
    puri_mod_dt     timestamp,
    puri_uid        integer
);

-- raw coils: puric_type 1 received on a purchase receipt, 2 opening stock
CREATE TABLE pur_coils (
    puric_id       bigint PRIMARY KEY,
    puric_pur_id   bigint NOT NULL,
    puric_puri_id  bigint NOT NULL,
    puric_type     integer NOT NULL,
    puric_po_id    bigint NOT NULL DEFAULT 0,
    puric_poi_id   bigint NOT NULL DEFAULT 0,
    puric_poic_id  bigint NOT NULL DEFAULT 0,
    puric_mrn_no   integer,
    puric_mrn_dt   date,
    puric_pbill_no text,
    puric_pbill_dt date,
    puric_pcode    integer,
    puric_sr       integer,
    puric_icode    integer NOT NULL,
    puric_digit    integer NOT NULL,
    puric_perbox   numeric,
    puric_ucode    integer,
    puric_batch    text,
    puric_hrc      text,
    puric_heat     text,
    puric_pallet   text,
    puric_grade    text,
    puric_finish   text,
    puric_edge     text,
    puric_quality  text,
    puric_width    numeric NOT NULL DEFAULT 0,
    puric_thick    numeric NOT NULL DEFAULT 0,
    puric_slitsize text,
    puric_quantity numeric NOT NULL,
    puric_coil1    text,
    puric_coil2    text,
    puric_coil3    text,
    puric_status   integer,
    puric_new_dt   date,
    puric_mod_dt   timestamp,
    puric_remarks  text NOT NULL DEFAULT '',
    puric_uid      integer
);

-- WIP items: coils made from a raw coil (named by wipri_puric_*), and the finished coils
-- that a packing list dispatches; a finished coil of stock type 2 carries only its own id
CREATE TABLE wipr_item (
    wipri_id            bigint PRIMARY KEY,
    wipri_wipr_id       bigint NOT NULL DEFAULT 0,
    wipri_puric_id      bigint NOT NULL DEFAULT 0,
    wipri_puric_pur_id  bigint NOT NULL DEFAULT 0,
    wipri_puric_puri_id bigint NOT NULL DEFAULT 0,
    wipri_icode         integer NOT NULL REFERENCES item_info,
    wipri_no            integer NOT NULL,
    wipri_dt            date NOT NULL,
    wipri_coilnoa       text NOT NULL DEFAULT '',
    wipri_coilnob       text NOT NULL DEFAULT '',
    wipri_coilnoc       text NOT NULL DEFAULT '',
    wipri_coilnon       text NOT NULL DEFAULT '',
    wipri_batch         text NOT NULL DEFAULT '',
    wipri_grade         text NOT NULL DEFAULT '',
    wipri_width         numeric NOT NULL DEFAULT 0,
    wipri_thick         numeric NOT NULL DEFAULT 0,
    wipri_mtr           numeric NOT NULL DEFAULT 0,
    wipri_weight        numeric NOT NULL DEFAULT 0,
    wipri_digit         integer NOT NULL DEFAULT 3,
    wipri_pcs           integer NOT NULL DEFAULT 0,
    wipri_heatno        text NOT NULL DEFAULT '',
    wipri_remarks       text NOT NULL DEFAULT '',
    wipri_stock_type    integer NOT NULL DEFAULT 1
);

-- dispatch packing list header and rows
CREATE TABLE dpl_info (
    dpl_id      bigint PRIMARY KEY,
    dpl_no      integer NOT NULL,
    dpl_dt      date NOT NULL,
    dpl_fy      text,
    dpl_party   text,
    dpl_remarks text,
    dpl_new_dt  timestamp,
    dpl_uid     integer
);

CREATE TABLE dpl_item (
    dpli_dpl_id              bigint NOT NULL REFERENCES dpl_info,
    dpli_srno                integer,
    dpli_dt                  date,
    dpli_no                  integer,
    dpli_fy                  text,
    dpli_icode               integer,
    dpli_wipri_id            bigint NOT NULL,
    dpli_wipri_wipr_id       bigint,
    dpli_wipri_puric_id      bigint,
    dpli_wipri_puric_pur_id  bigint,
    dpli_wipri_puric_puri_id bigint,
    dpli_coilnoa             text,
    dpli_coilnob             text,
    dpli_coilnoc             text,
    dpli_coilnon             text,
    dpli_batch               text,
    dpli_grade               text,
    dpli_width               numeric,
    dpli_thick               numeric,
    dpli_meter               numeric,
    dpli_weight              numeric,
    dpli_gross               numeric,
    dpli_digit               integer,
    dpli_pcs                 integer,
    dpli_heatno              text,
    dpli_dimension           text,
    dpli_remarks             text,
    dpli_stock_type          integer,
    dpli_new_dt              timestamp,
    dpli_mod_dt              timestamp,
    dpli_uid                 integer
);
