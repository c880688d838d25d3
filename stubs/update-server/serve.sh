#!/usr/bin/env bash
# Stand-in for the program's update server: serves version.txt, the newest version number,
# on localhost at the address of UpdateAddress in src/App.config.
cd "$(dirname "$0")"
exec python3 -m http.server 8642 --bind 127.0.0.1
