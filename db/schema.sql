-- Các bảng và hàm của schema current mà HosServices đọc và ghi, cùng các tham số hệ thống nó đọc.
CREATE SCHEMA IF NOT EXISTS current;

CREATE TABLE current.system (tents text PRIMARY KEY, giatri text);

CREATE FUNCTION current.isnull(boolean, boolean) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';

-- Các kho số cấp trước: số BN, số KB, số BA nội, số BA ngoại, số chuyển viện
CREATE TABLE current.sobn (mabn text PRIMARY KEY, tam boolean, dacap boolean);
CREATE TABLE current.sokb (makb text PRIMARY KEY, tam boolean, dacap boolean);
CREATE TABLE current.soba (maba text PRIMARY KEY, tam boolean, dacap boolean);
CREATE TABLE current.sobangoai (maba text PRIMARY KEY, tam boolean, dacap boolean);
CREATE TABLE current.socv (socv text PRIMARY KEY, tam boolean, dacap boolean);
-- Số lưu trữ bệnh án nội, ngoại và số chấp thuận ra viện: năm và số thứ tự trong năm
CREATE TABLE current.soluutru (soluutru text PRIMARY KEY, nam integer, stt bigint, tam boolean, dacap boolean);
CREATE TABLE current.soluutrungoai (soluutru text PRIMARY KEY, nam integer, stt bigint, tam boolean, dacap boolean);
CREATE TABLE current.socs (socs text PRIMARY KEY, nam integer, stt bigint, tam boolean, dacap boolean);

-- Ngày làm việc và tháng kế toán
CREATE TABLE current.ngaylv (ngay date, dakhoa boolean, thang text);
CREATE TABLE current.thangkt (thang text PRIMARY KEY, ngaykt date);

-- Dữ liệu trong ngày, làm mới khi sang ngày làm việc mới
CREATE TABLE current.dmphong (maphong text PRIMARY KEY, succhua integer);
CREATE TABLE current.tb_order (id serial PRIMARY KEY);
CREATE TABLE current.monitor (id serial PRIMARY KEY);

INSERT INTO current.system (tents, giatri) VALUES
    ('tensyt', 'SỞ Y TẾ'),
    ('tenbv', 'BỆNH VIỆN ĐA KHOA'),
    ('thanglv', to_char(CURRENT_DATE, 'MM/YYYY')),
    ('ngaylv', ''),
    ('sokytucapso', '0'),
    ('congdulieuBHXH.guitudong', '0'),
    ('congdulieuBHXH.url', ''),
    ('congdulieuBHXH.taikhoan', ''),
    ('congdulieuBHXH.matkhau', ''),
    ('congdulieuyte.guitudong', '0'),
    ('congdulieuyte.taikhoan', ''),
    ('congdulieuyte.matkhau', ''),
    ('mabvbh', ''),
    ('fhi.mabv', ''),
    ('V_GUITUDONG_CHECKIN', '0'),
    ('V_GUITUDONG_HOSO', '0');
