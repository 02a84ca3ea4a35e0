#!/usr/bin/env bash
# ZASTĘPNIK (stub): uruchamia PostgreSQL (z Debiana, tylko na 127.0.0.1) w miejscu SQL Servera Subiekta,
# zakłada rolę i bazę "subiekt", gdy ich brak, i ładuje stubs/schemat.sql. Można go uruchamiać wielokrotnie.
set -euo pipefail
cd "$(dirname "$0")"
read -r wersja klaster < <(pg_lsclusters -h | awk '{print $1, $2; exit}')
if ! pg_lsclusters -h | awk '{print $4}' | grep -q online; then
    pg_ctlcluster "$wersja" "$klaster" start -o "-c listen_addresses=127.0.0.1"
fi
jako_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -tAc "$1"; }
[ "$(jako_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'subiekt'")" = 1 ] \
    || jako_postgres "CREATE ROLE subiekt LOGIN PASSWORD 'subiekt'"
[ "$(jako_postgres "SELECT 1 FROM pg_database WHERE datname = 'subiekt'")" = 1 ] \
    || jako_postgres "CREATE DATABASE subiekt OWNER subiekt"
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=subiekt psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U subiekt -d subiekt -f schemat.sql
