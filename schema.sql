CREATE DATABASE IF NOT EXISTS de_tests;
USE de_tests;
CREATE TABLE IF NOT EXISTS specialization (name TEXT, code TEXT);
CREATE TABLE IF NOT EXISTS course (name TEXT, specode TEXT);
