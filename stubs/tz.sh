#!/bin/bash
# Prints a TZ whose local hour is now 12, inside every bank's hour gate (Halkbank 07-23, Vakifbank 07-21,
# KuveytTurk 06-21), for runs and tests.
h=$((10#$(date -u +%H) - 12))
if [ $h -ge 0 ]; then echo "Etc/GMT+$h"; else echo "Etc/GMT$h"; fi
