create table Food_Category (F_cat_id int primary key, F_cat_name text, image text, rest_id int not null);
create table fooditem (fid int primary key, fkid int not null, fname text, image text, price text);
create table Registration (Fname text, Lname text, Mobile text, EmailId text primary key, Pwd text);
create table Restaurant (rest_id int primary key, rest_name text, address text, location text, contact_num text, emailid text, latitude text, longitude text, image text);
create table tbleorde (uname text, price text, iname text, qty text, status text, primary key (uname, iname));
