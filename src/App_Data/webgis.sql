-- PostgreSQL stand-in for the WebGIS database; run by psql as postgres.
CREATE ROLE webgis LOGIN PASSWORD 'webgis';
CREATE DATABASE webgis OWNER webgis;
\c webgis
CREATE EXTENSION postgis;
CREATE TABLE "GiaoThong" ("ID" int PRIMARY KEY, "Text" text, geom geometry);
ALTER TABLE "GiaoThong" OWNER TO webgis;
INSERT INTO "GiaoThong" VALUES
    (1, 'Ho Guom', 'POLYGON((105.85 21.02,105.86 21.02,105.86 21.03,105.85 21.02))'),
    (2, 'Trang Tien', 'LINESTRING(105.84 21.01,105.855 21.04)');
