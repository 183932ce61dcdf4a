-- Schema und Grunddaten der SSD-Datenbank. Die Spaltenreihenfolge zählt: das Programm liest SELECT * nach Index.
CREATE DATABASE IF NOT EXISTS ssd CHARACTER SET utf8mb4;
USE ssd;

CREATE TABLE IF NOT EXISTS user_data (
  id INT AUTO_INCREMENT PRIMARY KEY,
  benutzername VARCHAR(100) NOT NULL DEFAULT '',
  passwort VARCHAR(64) NOT NULL DEFAULT '',
  name VARCHAR(100) NOT NULL,
  klasse VARCHAR(50) NOT NULL DEFAULT '',
  status INT NOT NULL DEFAULT 2
);

CREATE TABLE IF NOT EXISTS pc_user (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  benutzername VARCHAR(100) NOT NULL UNIQUE,
  passwort VARCHAR(64) NOT NULL,
  admin CHAR(1) NOT NULL DEFAULT '0',
  alarmierung CHAR(1) NOT NULL DEFAULT '1',
  grossschaden CHAR(1) NOT NULL DEFAULT '1',
  app_user_add CHAR(1) NOT NULL DEFAULT '1',
  app_user_del CHAR(1) NOT NULL DEFAULT '1',
  app_user_verwaltung CHAR(1) NOT NULL DEFAULT '1',
  pc_user_del CHAR(1) NOT NULL DEFAULT '1',
  pc_user_add CHAR(1) NOT NULL DEFAULT '1',
  pc_user_verwaltung CHAR(1) NOT NULL DEFAULT '1',
  dienst_add CHAR(1) NOT NULL DEFAULT '1',
  dienst_del CHAR(1) NOT NULL DEFAULT '1',
  dienstplan CHAR(1) NOT NULL DEFAULT '1',
  mobile_zentrale CHAR(1) NOT NULL DEFAULT '1',
  einstellungen CHAR(1) NOT NULL DEFAULT '1',
  reserviert CHAR(1) NOT NULL DEFAULT '1',
  geraetesteuerung CHAR(1) NOT NULL DEFAULT '1',
  geraet_add CHAR(1) NOT NULL DEFAULT '1',
  geraet_del CHAR(1) NOT NULL DEFAULT '1'
);

CREATE TABLE IF NOT EXISTS alert (
  id INT AUTO_INCREMENT PRIMARY KEY,
  sw VARCHAR(200) NOT NULL,
  alert_usr TEXT,
  ort VARCHAR(200),
  zeit VARCHAR(16),
  extra TEXT,
  state INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dienst (
  id INT AUTO_INCREMENT PRIMARY KEY,
  san1 VARCHAR(100),
  san2 VARCHAR(100),
  von VARCHAR(10),
  bis VARCHAR(10),
  vertretung1 VARCHAR(100),
  vertretung2 VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS sonder_dienst (
  id INT AUTO_INCREMENT PRIMARY KEY,
  datum VARCHAR(10),
  san1 VARCHAR(100),
  san2 VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS geraete (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  besitzer VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS protokoll (
  id INT AUTO_INCREMENT PRIMARY KEY,
  alert_id INT NOT NULL,
  bericht TEXT,
  zeit VARCHAR(16)
);

-- Anmeldung admin / admin (SHA-256 des Passworts)
INSERT IGNORE INTO pc_user (id, name, benutzername, passwort, admin)
  VALUES (1, 'admin', 'admin', '8c6976e5b5410415bde908bd4dee15dfb167a9c873fc4bb8a81f6f2ab448a918', '1');
INSERT IGNORE INTO user_data (id, benutzername, passwort, name, klasse, status)
  VALUES (3, 'zentrale', '', 'Mobile Zentrale', 'Zentrale', 2);
