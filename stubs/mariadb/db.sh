#!/usr/bin/env bash
# 替身：Oracle 服务器。在 127.0.0.1 上启动 MariaDB（sql_mode=ORACLE，lower_case_table_names=1），
# 建账号、Oracle 数据字典视图，并载入 db/ 的表结构和示例数据。可重复执行。
#   stubs/mariadb/db.sh [start]   启动（已在运行则只补齐缺的部分）
#   stubs/mariadb/db.sh stop      停止
# 数据目录 DICTSEL_DB_DIR（默认 /tmp/dictionary-selector-db），端口 DICTSEL_DB_PORT（默认 33306，须与 resident.ini 一致）。
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
data=${DICTSEL_DB_DIR:-/tmp/dictionary-selector-db}
port=${DICTSEL_DB_PORT:-33306}
sock=$data/mysqld.sock
client=(mariadb --socket="$sock" -uroot)

running() { [ -S "$sock" ] && "${client[@]}" -e 'select 1' >/dev/null 2>&1; }

if [ "${1:-start}" = stop ]; then
    if [ -f "$data/mysqld.pid" ]; then
        kill "$(cat "$data/mysqld.pid")" 2>/dev/null || true
        for _ in $(seq 1 50); do [ -f "$data/mysqld.pid" ] || break; sleep 0.2; done
    fi
    exit 0
fi

if ! running; then
    if [ ! -d "$data/mysql" ]; then
        mkdir -p "$data"
        mariadb-install-db --user=root --datadir="$data" --auth-root-authentication-method=socket \
            --skip-test-db --lower-case-table-names=1 >"$data/install.log" 2>&1
    fi
    mariadbd --user=root --datadir="$data" --socket="$sock" --pid-file="$data/mysqld.pid" \
        --bind-address=127.0.0.1 --port="$port" --skip-name-resolve --sql-mode=ORACLE,STRICT_ALL_TABLES \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --log-error="$data/error.log" >/dev/null 2>&1 &
    for _ in $(seq 1 100); do running && break; sleep 0.2; done
    running || { cat "$data/error.log" >&2; exit 1; }
fi

if [ -z "$("${client[@]}" -N -e "show databases like 'sd_hospital'")" ]; then
    {
        echo "delete from mysql.global_priv where user = '';"
        echo "create database sd_hospital character set utf8mb4;"
        for host in 127.0.0.1 localhost; do
            echo "create user if not exists 'sd_hospital'@'$host' identified by 'his2026';"
            echo "grant all on sd_hospital.* to 'sd_hospital'@'$host';"
            echo "create user if not exists '<USER>'@'$host' identified by '<PASSWORD>';"
        done
        echo "flush privileges;"
        echo "use sd_hospital;"
        cat "$root/db/schema.sql" "$root/db/data.sql" "$here/oracle_dictionary.sql"
        for host in 127.0.0.1 localhost; do
            echo "grant select on sd_hospital.xt_DBMS00 to '<USER>'@'$host';"
        done
    } | "${client[@]}"
fi
