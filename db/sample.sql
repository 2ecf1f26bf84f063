-- A few rows to try the jobs with; load after schema.sql.

INSERT INTO cjbp_series (series, last_no) VALUES ('PV', 1000);

INSERT INTO users (uid, uid_name) VALUES (1, 'Admin');

INSERT INTO units (unit_code, unit_name, unit_digit) VALUES (1, 'MT', 3), (2, 'KGS', 2), (3, 'NOS', 0);

INSERT INTO item_info (ii_code, ii_name, ii_unit_itm, ii_per_box, ii_active, ii_hsn, ii_igst, ii_cgst, ii_sgst) VALUES
    (1, 'HR COIL 2.00 MM', 1, 1, 1, '7208', 18, 9, 9),
    (2, 'CR COIL 1.20 MM', 1, 1, 1, '7209', 18, 9, 9),
    (3, 'HR SLIT COIL 100 MM', 1, 1, 1, '7211', 18, 9, 9),
    (4, 'CR SLIT COIL 50 MM', 1, 1, 1, '7211', 18, 9, 9),
    (5, 'GP SHEET 0.50 MM', 3, 10, 0, '7210', 18, 9, 9);

-- two parties: one in the company's state (24), one in another
INSERT INTO party_info (pi_code, pi_name, pi_address, pi_state_code) VALUES
    (1, 'SHREE STEELS', 'GIDC, Ahmedabad', '24'),
    (2, 'MUMBAI METALS', 'Taloja, Mumbai', '27');

INSERT INTO pur_nature (pn_code, pn_name) VALUES (1, 'RAW MATERIAL'), (2, 'JOB WORK');

INSERT INTO po_info (po_id, po_no, po_dt, po_pcode) VALUES (1, 101, current_date - 10, 1), (2, 102, current_date - 10, 2);
INSERT INTO po_item (poi_id, poi_po_id, poi_icode) VALUES (11, 1, 1), (21, 2, 2);
INSERT INTO po_coils (poic_id, poic_poi_id, poic_quality, poic_width, poic_thick, poic_slitsize, poic_qty) VALUES
    (111, 11, 'IS 2062', 1250, 2.00, '', 10.500),
    (112, 11, 'IS 2062', 1250, 2.00, '', 9.750),
    (211, 21, 'CRCA', 1000, 1.20, '', 8.000),
    (212, 21, 'CRCA', 1000, 1.20, '', 7.250);

-- opening stock: coil 1 has been issued to WIP (wipr_item 1 and 2 name it), coil 2 has not
INSERT INTO pur_coils (puric_id, puric_pur_id, puric_puri_id, puric_type, puric_mrn_no, puric_mrn_dt, puric_pbill_no, puric_pbill_dt, puric_pcode, puric_sr,
    puric_icode, puric_digit, puric_perbox, puric_ucode, puric_batch, puric_hrc, puric_heat, puric_pallet, puric_grade, puric_finish, puric_edge, puric_quality,
    puric_width, puric_thick, puric_slitsize, puric_quantity, puric_coil1, puric_coil2, puric_coil3, puric_status, puric_new_dt, puric_mod_dt, puric_remarks, puric_uid) VALUES
    (1, 1, 1, 2, 0, current_date, '0', current_date, 0, 1, 1, 3, 1, 1, 'B101', 'HRC', 'H501', 'P1', 'E250', 'MILL', 'ME', 'IS 2062', 1250, 2.00, '', 12.000, '26A', '1', 'A', 0, current_date, now(), '', 1),
    (2, 2, 2, 2, 0, current_date, '0', current_date, 0, 2, 2, 3, 1, 1, 'B102', 'CRC', 'H502', 'P2', 'D', 'BRIGHT', 'TE', 'CRCA', 1000, 1.20, '500', 9.500, '26B', '2', 'B', 0, current_date, now(), '', 1);

-- finished coils: 1 and 2 slit from opening coil 1, 3 of stock type 2 (only its own id), 4 of a second item
INSERT INTO wipr_item (wipri_id, wipri_wipr_id, wipri_puric_id, wipri_puric_pur_id, wipri_puric_puri_id, wipri_icode, wipri_no, wipri_dt,
    wipri_coilnoa, wipri_coilnob, wipri_coilnoc, wipri_coilnon, wipri_batch, wipri_grade, wipri_width, wipri_thick, wipri_mtr, wipri_weight, wipri_digit, wipri_pcs,
    wipri_heatno, wipri_remarks, wipri_stock_type) VALUES
    (1, 1, 1, 1, 1, 3, 1, current_date - 5, '26A', '1', 'A', '26A1A-1', 'B101', 'E250', 100, 2.00, 480.50, 0.950, 3, 1, 'H501', '', 1),
    (2, 1, 1, 1, 1, 3, 1, current_date - 5, '26A', '1', 'A', '26A1A-2', 'B101', 'E250', 100, 2.00, 470.25, 0.925, 3, 1, 'H501', '', 1),
    (3, 0, 0, 0, 0, 3, 0, current_date - 5, '', '', '', 'OP-7', 'B090', 'E250', 100, 2.00, 1000.00, 2.000, 3, 1, 'H400', 'opening', 2),
    (4, 2, 1, 1, 1, 4, 2, current_date - 4, '26A', '1', 'B', '26A1B-1', 'B101', 'E250', 50, 2.00, 500.00, 0.480, 3, 2, 'H501', '', 1);
